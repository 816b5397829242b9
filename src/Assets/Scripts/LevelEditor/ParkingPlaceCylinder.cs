/*
 * Hides _go while any collider is inside this trigger and shows it on an exit. With several
 * colliders inside, OnTriggerStay from the ones still there hides it again.
 */
using UnityEngine;

namespace CarParkingGame.LevelEditor
{
    public class ParkingPlaceCylinder : MonoBehaviour
    {
        [SerializeField] private GameObject _go;

        private void OnTriggerEnter(Collider other)
        {
            _go.SetActive(false);
        }

        private void OnTriggerStay(Collider other)
        {
            _go.SetActive(false);
        }

        private void OnTriggerExit(Collider other)
        {
            _go.SetActive(true);
        }
    }
}
