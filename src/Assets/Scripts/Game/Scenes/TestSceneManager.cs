/*
 * Test entry point that loads the menu scene, takes over its startup, and goes straight into the
 * level chosen by CarId, StageId and LevelId.
 */
using CarParkingGame.Interface;
using CarParkingGame.UiSolution.Interface;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace CarParkingGame.Game.Scenes
{
    public class TestSceneManager : AbstractSceneManager
    {
        public int CarId;
        public int StageId;
        public int LevelId;

        /// <summary>
        /// All initializations that are needed during the start.
        /// </summary>
        private IEnumerator Start()
        {
            DontDestroyOnLoad(gameObject);
            Application.targetFrameRate = 60;

            var lsa = SceneManager.LoadSceneAsync(Constants.Scenes.Menu);
            yield return new WaitUntil(() => lsa.isDone);
            // Waits for the menu scene to finish loading and removes its MenuSceneManager, so this
            // coroutine handles UI setup and the screen choice instead.
            Destroy(FindObjectOfType<MenuSceneManager>());

            // UI parent initialize (must be the first)
            var ui = FindObjectOfType<UisManager>();
            StartCoroutine(ui.Initialize());
            yield return new WaitUntil(() => UisManager.IsInitialized);

            // The ints are cast to byte, so values above 255 wrap around.
            GameConfig.Instance.Profile.Variables.PickedCarId = (byte)CarId;
            GameConfig.Instance.Profile.Variables.LastPickedStage = (byte)StageId;
            GameConfig.Instance.Profile.Variables.LastPickedLevel = (byte)LevelId;
            GameManager.ReadyToGo = true;
            UisManager.Show<GameScreen>();
            // Unlike MenuSceneManager, this destroys the whole GameObject.
            Destroy(gameObject);
        }
    }
}
