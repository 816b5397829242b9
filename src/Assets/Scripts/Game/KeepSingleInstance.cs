using UnityEngine;

namespace CarParkingGame.Game
{
    /// <summary>
    /// Keep the object across all scenes.
    /// Make only one instance of the object.
    /// </summary>
    public class KeepSingleInstance : MonoBehaviour
    {

        /// <summary>
        /// Script initialize.
        /// Destroy object if not unique, keep object unique.
        /// </summary>
        void Awake()
        {
            // Destroy object if not unique
            if (FindObjectsOfType<KeepSingleInstance>().Length > 1)
            {
                // The count includes this object, so any later copy destroys itself and the first
                // one survives across scene loads.
                Destroy(gameObject);
            }
            else
            {
                // Don't destroy the game object on loading a new level.
                // The system component keeps static variables throughout the game,
                // so it will persist, only one Object of this class can be created.
                DontDestroyOnLoad(gameObject);
            }
        }
    }
}
