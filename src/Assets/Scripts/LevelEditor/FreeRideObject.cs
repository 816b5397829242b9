/*
 * Serializable data for a free-ride stage: a ScriptableObject holding the stage number, the static
 * car poses and the named props. Each entry is captured from a scene Transform in its parent's
 * local space.
 */
using UnityEngine;

namespace CarParkingGame.LevelEditor
{
    public class FreeRideObject : ScriptableObject
    {
        public int Stage;
        public FreeRideBasicObject[] StaticCars;
        public FreeRidePropObject[] LevelProps;
        public FreeRidePropObject[] LevelDynamics;
    }

    [System.Serializable]
    public class FreeRideBasicObject
    {
        public Vector3 Position;
        public Vector3 Rotation;

        public FreeRideBasicObject()
        {
        }


        /// <summary>
        /// Copies the local position and local Euler angles, so the values are relative to the
        /// transform's parent.
        /// </summary>
        public FreeRideBasicObject(Transform t)
        {
            Position = t.localPosition;
            Rotation = t.localEulerAngles;
        }
    }

    [System.Serializable]
    public class FreeRidePropObject : LevelBasicObject
    {
        public string Name;

        public FreeRidePropObject(Transform t) : base(t)
        {
            Name = t.name;
        }
    }
}
