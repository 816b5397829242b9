using System.Collections.Generic;

namespace CarParkingGame.CrossPlatformInput
{
    /// <summary>
    /// The virtual axes that the on-screen controls set and the car's input reads:
    /// Horizontal (-1..1), Accelerate and Brake (0..1), Shift (1 forward gear, 0 or -1 reverse).
    /// </summary>
    public static class CrossPlatformInputManager
    {
        private static readonly Dictionary<string, float> _axes = new Dictionary<string, float>
        {
            {"Horizontal", 0},
            {"Accelerate", 0},
            {"Brake", 0},
            {"Shift", 1}
        };

        public static float GetAxis(string name)
        {
            float value;
            return _axes.TryGetValue(name, out value) ? value : 0;
        }

        public static void SetAxis(string name, float value)
        {
            _axes[name] = value;
        }
    }
}
