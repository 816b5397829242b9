/*
 * Test-drive toolbar that formats a remaining time in seconds as "mm:ss.hh" for the bound time
 * label, and fires a red or yellow trigger on the level timer animation.
 */
using System.Text;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;

namespace CarParkingGame.Interface
{
    public class ToolbarTestDriveWidget : UisWidgetMove
    {
        [SerializeField] private Animator _levelTimeAnim;

        private string _timeLeft;

        private StringBuilder _sb;
        /// <summary>
        /// Scratch values used only inside RefreshTime to build the string.
        /// </summary>
        private byte _minutes;
        private byte _seconds;
        private byte _milliseconds;

        [BindableProperty]
        public string Bind_TimeLeft
        {
            get { return _timeLeft; }
            set
            {
                _timeLeft = value;
                OnBindablePropertyChanged("Bind_TimeLeft", value);
            }
        }

        public void RefreshTime(float timeLeft)
        {
            _minutes = (byte) Mathf.Floor(timeLeft / 60);
            _seconds = (byte) Mathf.Floor(timeLeft % 60);
            // Holds hundredths of a second, truncated by the byte cast. Example: 75.437 gives 1
            // minute, 15 seconds and 43, formatted as "01:15.43".
            _milliseconds = (byte) ((timeLeft % 60 - _seconds) * 100);

            _sb = new StringBuilder();

            // Each part is padded with a zero to two digits.
            if (_minutes < 10)
            {
                _sb.Append("0");
            }

            _sb.Append(_minutes);
            _sb.Append(":");

            if (_seconds < 10)
            {
                _sb.Append("0");
            }

            _sb.Append(_seconds);
            _sb.Append(".");

            if (_milliseconds < 10)
            {
                _sb.Append("0");
            }

            _sb.Append(_milliseconds);

            Bind_TimeLeft = _sb.ToString();
        }

        public void AnimateLevelTime(bool last)
        {
            // A true last fires the "red" trigger; false fires "yellow".
            _levelTimeAnim.SetTrigger(last ? "red" : "yellow");
        }
    }
}
