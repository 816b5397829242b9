using System;
using System.IO;
using CarParkingGame.Game;
using UnityEngine;
using Xunit;

namespace CarParkingGame.Tests
{
    /// <summary>Tests that run the game's code in this process share the engine: they run one at a time.</summary>
    [CollectionDefinition("engine", DisableParallelization = true)]
    public class EngineCollection { }

    public static class InProcess
    {
        /// <summary>A fresh engine with a GameConfig awake and a new, empty persistent folder.</summary>
        public static GameConfig StartConfig()
        {
            var dir = Path.Combine(Path.GetTempPath(), "cpg-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", dir);
            Engine.Reset();
            return new GameObject("GameConfig").AddComponent<GameConfig>();
        }
    }
}
