/*
 * Asset listing static car names, each with a variation count and a free-ride flag.
 */
using UnityEngine;

namespace CarParkingGame.LevelEditor
{
    public class StaticCarsVariations : ScriptableObject
    {
        public StaticCarsVar[] StaticCars;
    }

    [System.Serializable]
    public class StaticCarsVar
    {
        public string Name;
        public int Variations;
        public bool FreeRide;
    }
}
