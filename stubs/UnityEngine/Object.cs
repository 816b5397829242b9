// Stand-in for Unity's object model (UnityEngine): Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform and RectTransform, with activation, the lifecycle messages and Instantiate's cloning.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        [NonSerialized] internal bool Destroyed;
        [NonSerialized] private string _name;

        public virtual string name { get { return _name; } set { _name = value; } }

        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        // Unity's "fake null": a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            var aNull = ReferenceEquals(a, null) || a.Destroyed;
            var bNull = ReferenceEquals(b, null) || b.Destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object o) { return o is Object && this == (Object)o; }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

        public static void Destroy(Object obj) { Engine.QueueDestroy(obj); }

        public static void DestroyObject(Object obj) { Destroy(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.KeepOnLoad = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var found = new List<T>();
            foreach (var go in Engine.SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (go is T) found.Add(go as T);
                foreach (var c in go.Components)
                    if (c is T && (!(c is Behaviour) || ((Behaviour)c).enabled)) found.Add(c as T);
            }
            return found.ToArray();
        }

        public static Object Instantiate(Object original)
        {
            return Cloner.Clone(original);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Cloner.Clone(original);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Cloner.Clone(original, t =>
            {
                t.position = position;
                t.rotation = rotation;
            });
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Cloner.Clone(original, t => t.SetParent(parent, false));
        }
    }

    public class ScriptableObject : Object { }

    public class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> Components = new List<Component>();
        [NonSerialized] internal bool ActiveSelf = true;
        [NonSerialized] internal bool IsAsset;
        [NonSerialized] internal bool KeepOnLoad;
        [NonSerialized] internal Transform Trans;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            tag = "Untagged";
            IsAsset = Engine.BuildingAsset > 0;
            Trans = (Transform)Attach(components.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
            Engine.Register(this);
            foreach (var type in components.Where(t => !typeof(Transform).IsAssignableFrom(t)))
                AddComponent(type);
        }

        /// <summary>
        /// Any string is accepted in this stub, unlike Unity, where setting a tag that is not
        /// defined in the tag manager throws.
        /// </summary>
        public string tag { get; set; }

        public Transform transform { get { return Trans; } }

        public bool activeSelf { get { return ActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (Destroyed || IsAsset || !ActiveSelf) return false;
                var p = Trans.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        public GameObject gameObject { get { return this; } }

        public void SetActive(bool value)
        {
            if (ActiveSelf == value) return;
            var subtree = Hierarchy();
            var before = subtree.Select(g => g.activeInHierarchy).ToList();
            ActiveSelf = value;
            for (var i = 0; i < subtree.Count; i++)
            {
                if (before[i] == subtree[i].activeInHierarchy) continue;
                if (value) Engine.Activate(subtree[i]);
                else Engine.Deactivate(subtree[i]);
            }
        }

        /// <summary>This object and its descendants, depth first.</summary>
        internal List<GameObject> Hierarchy()
        {
            var all = new List<GameObject>();
            Engine.Collect(this, all, false);
            return all;
        }

        internal Component Attach(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.Owner = this;
            Components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(req.m_Type0) == null) AddComponent(req.m_Type0);
            var c = Attach(type);
            if (activeInHierarchy && Engine.Loading == 0) Engine.Awaken(c);
            return c;
        }

        public Component GetComponent(Type type)
        {
            return Components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.Destroyed);
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public T[] GetComponents<T>()
        {
            return Components.Where(c => c is T && !c.Destroyed).Cast<T>().ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentsInChildren<T>().FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return Hierarchy()
                .Where(g => includeInactive || g.activeInHierarchy || (IsAsset && g.ActiveSelf))
                .SelectMany(g => g.GetComponents<T>()).ToArray();
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws for a
            // tag missing from the tag manager.
            return Engine.SceneObjects().FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);
        }

    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject Owner;
        [NonSerialized] internal bool Awoken;
        [NonSerialized] internal bool Started;
        [NonSerialized] internal bool EnabledCalled;

        public GameObject gameObject { get { return Owner; } }

        public Transform transform { get { return Owner.Trans; } }

        public override string name { get { return Owner.name; } set { Owner.name = value; } }

        public string tag { get { return Owner.tag; } set { Owner.tag = value; } }

        public Component GetComponent(Type type) { return Owner.GetComponent(type); }
        public T GetComponent<T>() { return Owner.GetComponent<T>(); }
        public T[] GetComponents<T>() { return Owner.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return Owner.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return Owner.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return Owner.GetComponentsInChildren<T>(includeInactive); }

    }

    public class Behaviour : Component
    {
        [SerializeField] private bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (Awoken && gameObject.activeInHierarchy && this is MonoBehaviour)
                {
                    if (value) Engine.CallEnable((MonoBehaviour)this);
                    else Engine.CallDisable((MonoBehaviour)this);
                }
            }
        }

        public bool isActiveAndEnabled { get { return m_Enabled && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            var routine = (IEnumerator)Engine.Invoke(this, methodName, value == null ? new object[0] : new[] { value }, false);
            return Engine.StartCoroutine(this, routine, methodName);
        }

        public void StopCoroutine(string methodName) { Engine.StopCoroutines(this, c => c.MethodName == methodName); }

        public void StopCoroutine(IEnumerator routine) { Engine.StopCoroutines(this, c => c.Routine == routine); }

        public void StopCoroutine(Coroutine routine) { Engine.StopCoroutines(this, c => c == routine); }

    }

    public class Transform : Component, IEnumerable
    {
        [NonSerialized] internal readonly List<Transform> Children = new List<Transform>();
        [NonSerialized] private Transform _parent;
        [SerializeField] private Vector3 m_LocalPosition;
        [SerializeField] private Quaternion m_LocalRotation = Quaternion.identity;
        [SerializeField] private Vector3 m_LocalScale = Vector3.one;

        public Transform parent { get { return _parent; } set { SetParent(value); } }

        public Transform root { get { return _parent == null ? this : _parent.root; } }

        public IEnumerator GetEnumerator() { return Children.ToList().GetEnumerator(); }

        public void SetParent(Transform p) { SetParent(p, true); }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            var pos = position;
            var rot = rotation;
            var wasActive = gameObject.activeInHierarchy;
            if (_parent != null) _parent.Children.Remove(this);
            _parent = p;
            if (p != null) p.Children.Add(this);
            // Only world position and rotation are kept here; Unity also adjusts the local scale
            // so that the world scale stays when the parent changes.
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
            }
            if (wasActive != gameObject.activeInHierarchy)
            {
                foreach (var g in gameObject.Hierarchy())
                    if (wasActive) Engine.Deactivate(g);
                    else Engine.Activate(g);
            }
        }

        public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }

        public Quaternion localRotation { get { return m_LocalRotation; } set { m_LocalRotation = value; } }

        public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }

        public Vector3 localEulerAngles
        {
            get { return m_LocalRotation.eulerAngles; }
            set { m_LocalRotation = Quaternion.Euler(value); }
        }

        public Vector3 position
        {
            get { return _parent == null ? m_LocalPosition : _parent.position + _parent.rotation * m_LocalPosition; }
            set { m_LocalPosition = _parent == null ? value : Inverse(_parent.rotation) * (value - _parent.position); }
        }

        public Quaternion rotation
        {
            get { return _parent == null ? m_LocalRotation : _parent.rotation * m_LocalRotation; }
            set { m_LocalRotation = _parent == null ? value : Inverse(_parent.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            m_LocalRotation = m_LocalRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        private static Quaternion Inverse(Quaternion q)
        {
            return new Quaternion(-q.x, -q.y, -q.z, q.w);
        }
    }

    public class RectTransform : Transform
    {
        [SerializeField] private Vector2 m_AnchoredPosition;
        [SerializeField] private Vector2 m_AnchorMin = new Vector2(.5f, .5f);
        [SerializeField] private Vector2 m_AnchorMax = new Vector2(.5f, .5f);
        [SerializeField] private Vector2 m_Pivot = new Vector2(.5f, .5f);
        [SerializeField] private Vector2 m_SizeDelta = new Vector2(100, 100);

        public Vector2 anchoredPosition { get { return m_AnchoredPosition; } set { m_AnchoredPosition = value; } }
        public Vector2 anchorMin { get { return m_AnchorMin; } set { m_AnchorMin = value; } }
        public Vector2 anchorMax { get { return m_AnchorMax; } set { m_AnchorMax = value; } }
        public Vector2 pivot { get { return m_Pivot; } set { m_Pivot = value; } }
        public Vector2 sizeDelta { get { return m_SizeDelta; } set { m_SizeDelta = value; } }

        /// <summary>The size the rect has: its sizeDelta plus what its anchors stretch over in the parent.</summary>
        public Rect rect
        {
            get
            {
                var size = m_SizeDelta;
                var p = parent as RectTransform;
                if (p != null)
                {
                    var ps = p.rect;
                    size = size + new Vector2((m_AnchorMax.x - m_AnchorMin.x) * ps.width, (m_AnchorMax.y - m_AnchorMin.y) * ps.height);
                }
                return new Rect(-m_Pivot.x * size.x, -m_Pivot.y * size.y, size.x, size.y);
            }
        }
    }
}
