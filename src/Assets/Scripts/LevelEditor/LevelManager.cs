/*
 * Edit-mode component holding a level data asset, a start marker, and holders for static cars and
 * props. It also holds the parking place and its two flags, which match the fields of
 * LevelParkingPlaceObject.
 */
using UnityEngine;

namespace CarParkingGame.LevelEditor
{
    [ExecuteInEditMode]
    public class LevelManager : MonoBehaviour
    {
        [SerializeField] private LevelObject _level;
        [SerializeField] private Transform _startDummy;
        [SerializeField] private Transform _staticCarsHolder;
        [SerializeField] private Transform _levelPropsHolder;
        [SerializeField, Space] private Transform _parkingPlace;
        [SerializeField] private bool _parkingShowPoles;
        [SerializeField] private bool _parkingDirectionParking;
    }
}
