using System;
using UnityEngine;

namespace CarParkingGame.Example
{
    /// <summary>
    /// Plays Unity's part: starts the game (the Intro scene, or `Test CAR STAGE LEVEL`), then runs the user's
    /// commands from standard input, one a line, and quits at the end of its input.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            Host.Start(args);
            string line;
            // The loop ends when a command quits the engine or when input runs out. Once the
            // engine has quit, no further line is read.
            while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
            {
                try
                {
                    Host.Execute(line);
                }
                catch (Exception e)
                {
                    // A failing command is only reported, and the loop goes on with the next line.
                    Console.WriteLine("! " + e.Message);
                }
            }
            // If input ends without a quit command, quit is sent here so the run always ends
            // through the engine.
            if (!Engine.HasQuit) Host.Execute("quit");
            return 0;
        }
    }
}
