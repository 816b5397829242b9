/*
 * Serializable level data: a ScriptableObject naming its stage and level, with the start and
 * finish camera poses, the start pose, the parking place, static cars, props and per-car medal
 * times. Poses are captured from scene Transforms in local space through LevelBasicObject. The
 * parking, car and prop entries extend that class with their own fields.
 */
using UnityEngine;

namespace CarParkingGame.LevelEditor
{
    public class LevelObject : ScriptableObject
    {
        public int Stage;
        public int Level;
        public LevelBasicObject StartCamera;
        public LevelBasicObject FinishCamera;
        public LevelBasicObject Start;
        public LevelParkingPlaceObject Finish;
        public LevelCarObject[] StaticCars;
        public LevelPropObject[] LevelProps;
        public LevelPropObject[] LevelDynamics;
        public LevelTime[] Times;
    }
    
    [System.Serializable]
    public class LevelBasicObject
    {
        public Vector3 Position;
        public Vector3 Rotation;

        public LevelBasicObject()
        {
        }

        /// <summary>
        /// Stores the local position and local Euler angles, so a pose is relative to the captured
        /// transform's parent.
        /// </summary>
        public LevelBasicObject(Transform t)
        {
            Position = t.localPosition;
            Rotation = t.localEulerAngles;
        }
    }

    [System.Serializable]
    public class LevelParkingPlaceObject : LevelBasicObject
    {
        public bool ShowPoles;
        public bool DirectionParking;

        public LevelParkingPlaceObject(Transform t, bool showPoles, bool directionParking) : base(t)
        {
            ShowPoles = showPoles;
            DirectionParking = directionParking;
        }
    }
    
    [System.Serializable]
    public class LevelCarObject : LevelBasicObject
    {
        public string Name;

        public LevelCarObject(Transform t) : base(t)
        {
            Name = t.name;
        }
    }

    [System.Serializable]
    public class LevelPropObject : LevelBasicObject
    {
        public string Name;

        public LevelPropObject(Transform t) : base(t)
        {
            Name = t.name;
        }
    }

    /// <summary>
    /// Medal times for one car; each is a ushort, so a value stays within 0 to 65535.
    /// </summary>
    [System.Serializable]
    public class LevelTime
    {
        public byte CarId;
        public ushort Gold;
        public ushort Silver;
        public ushort Bronze;

        public LevelTime()
        {
        }

        /// <summary>
        /// Copies all four value-type fields into the new instance, so later edits to the copy
        /// leave the source unchanged.
        /// </summary>
        public LevelTime(LevelTime time)
        {
            CarId = time.CarId;
            Gold = time.Gold;
            Silver = time.Silver;
            Bronze = time.Bronze;
        }
    }
}
