using UnityEngine;
using UnityEngine.SceneManagement;

namespace CarParkingGame.Game.Scenes
{
    /// <summary>
    /// Manager for the Intro scene.
    /// </summary>
    public class IntroSceneManager : AbstractSceneManager
    {
        /// <summary>
        /// Start calls.
        /// </summary>
        void Start()
        {
            // Cap the frame rate at 60 before handing over to the menu scene.
            Application.targetFrameRate = 60;
            SceneManager.LoadScene(Constants.Scenes.Menu);
        }
    }
}
