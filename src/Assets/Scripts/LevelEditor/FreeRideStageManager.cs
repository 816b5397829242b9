/*
 * Edit-mode component that holds a free-ride data asset, a start marker and two holder transforms
 * in serialized fields, with no behaviour of its own.
 */
using UnityEngine;

namespace CarParkingGame.LevelEditor
{
    [ExecuteInEditMode]
    public class FreeRideStageManager : MonoBehaviour
    {
        [SerializeField] private FreeRideObject _level;
        [SerializeField] private Transform _startDummy;
        [SerializeField] private Transform _staticCarsHolder;
        [SerializeField] private Transform _stagePropsHolder;
    }
}
