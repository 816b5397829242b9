/*
 * Registers a builder with Engine for each scene name, so that loading a scene runs its builder.
 * Intro and Test add their managers, Menu and Garage use their own builders, and one stage scene
 * is registered for each entry of LevelCount.
 */
using System;
using CarParkingGame.Game.Scenes;
using UnityEngine;

namespace CarParkingGame.Example
{
    /// <summary>The scenes of the build, made as Unity would load them from the project.</summary>
    public static partial class Scenes
    {
        /// <summary>CAR, STAGE, LEVEL for the Test scene.</summary>
        public static int[] TestArgs;

        public static void Register()
        {
            Engine.RegisterScene("Intro", () => new GameObject("IntroSceneManager").AddComponent<IntroSceneManager>());
            Engine.RegisterScene("Menu", BuildMenu);
            Engine.RegisterScene(Game.Constants.Scenes.Garage, BuildGarage);
            RegisterCars();
            for (var stage = 1; stage <= Game.Constants.Game.LevelCount.Length; stage++)
            {
                // The lambda captures this per-iteration copy; capturing stage itself would give
                // every stage scene the loop's final value, 4 with three LevelCount entries.
                var id = stage;
                Engine.RegisterScene(Game.Constants.Scenes.GetStageNameById(id), () => BuildStage(id));
            }
            RegisterLevelProps();
            Engine.RegisterScene("Test", () =>
            {
                var test = new GameObject("TestSceneManager").AddComponent<TestSceneManager>();
                // TestArgs is read when the scene is built, not at registration, so it must hold
                // at least three values before Test is loaded.
                test.CarId = TestArgs[0];
                test.StageId = TestArgs[1];
                test.LevelId = TestArgs[2];
            });
        }
    }
}
