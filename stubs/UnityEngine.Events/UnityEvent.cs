// Stand-in for Unity's UnityEngine.Events: the callbacks and events the UI raises (Button.onClick, Slider.onValueChanged).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>
    /// The listeners added at run time. Not serialized: a copy made by Instantiate starts without them, as in Unity.
    /// </summary>
    public abstract class UnityEventBase
    {
        protected readonly List<Delegate> _calls = new List<Delegate>();

        public void RemoveAllListeners()
        {
            _calls.Clear();
        }

        protected void AddCall(Delegate call)
        {
            _calls.Add(call);
        }

        protected void RemoveCall(Delegate call)
        {
            _calls.RemoveAll(c => c.Equals(call));
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call)
        {
            AddCall(call);
        }

        public void RemoveListener(UnityAction call)
        {
            RemoveCall(call);
        }

        /// <summary>
        /// Calls the listeners present when the call starts.
        /// </summary>
        public void Invoke()
        {
            foreach (UnityAction call in _calls.ToArray())
            {
                call();
            }
        }
    }

    public abstract class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call)
        {
            AddCall(call);
        }

        public void RemoveListener(UnityAction<T0> call)
        {
            RemoveCall(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in _calls.ToArray())
            {
                call(arg0);
            }
        }
    }
}
