using UnityEngine;

namespace CarParkingGame.Game.Scenes
{
    /// <summary>
    /// Manager for the garage scene.
    /// </summary>
    public class GarageSceneManager : AbstractSceneManager
    {
        // Garage scene parent.
        [SerializeField] private GameObject _garageParent;
        // Start holder for the selected car model
        [SerializeField] private Transform _carHolder;
        // Particles for garage scene while working.
        [SerializeField] private ParticleSystem[] _particles;

        /// <summary>
        /// Holder for car models.
        /// </summary>
        public Transform CarHolder { get { return _carHolder; } }
    }
}
