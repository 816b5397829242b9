/*
 * Holds a reference to a required TextMeshProUGUI and two flags, with no behaviour of its own.
 */
using TMPro;
using UnityEngine;

namespace CarParkingGame.UiSolution.Components
{
    [RequireComponent(typeof(TextMeshProUGUI))]
    public class FontChanger : MonoBehaviour
    {
        public TextMeshProUGUI Component;
        public bool Outline;
        public bool WinTitle;
    }
}
