// Stand-in for Unity's UnityEngine.Events: the callbacks and events the UI raises (Button.onClick, Slider.onValueChanged).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>
    /// The listeners a scene or prefab holds (persistent: Instantiate copies them, pointed at the copy) and those
    /// added at run time (not copied, as in Unity). RemoveAllListeners removes only the run-time ones.
    /// </summary>
    [Serializable]
    public abstract class UnityEventBase
    {
        [SerializeField] private List<Delegate> m_PersistentCalls = new List<Delegate>();

        [NonSerialized] protected readonly List<Delegate> _calls = new List<Delegate>();

        /// <summary>What the inspector wires: the host's scenes and prefabs call it.</summary>
        public void AddPersistentListener(Delegate call)
        {
            m_PersistentCalls.Add(call);
        }

        /// <summary>The persistent listeners, then the run-time ones, as they are when the call starts.</summary>
        protected Delegate[] Calls
        {
            get
            {
                var all = new List<Delegate>(m_PersistentCalls);
                all.AddRange(_calls);
                return all.ToArray();
            }
        }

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

    [Serializable]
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
            foreach (UnityAction call in Calls)
            {
                call();
            }
        }
    }

    [Serializable]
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
            foreach (UnityAction<T0> call in Calls)
            {
                call(arg0);
            }
        }
    }
}
