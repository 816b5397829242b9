// Stand-in for Unity's Instantiate: copies a hierarchy with its components' serialized state, pointing
// references inside the copy at the copy, as Unity's serialization does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Clone(Object original, Action<Transform> place = null)
        {
            var go = original as GameObject ?? (original as Component)?.gameObject;
            if (go == null)
            {
                var copy = (Object)Activator.CreateInstance(original.GetType(), true);
                CopyFields(original, copy, new Dictionary<object, object>());
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject root = null;
            Engine.Build(() =>
            {
                root = CloneObject(go, null, map);
                root.name = go.name + "(Clone)";
                foreach (var pair in map.ToList())
                    if (pair.Key is Component) CopyFields(pair.Key, pair.Value, map);
                if (place != null) place(root.transform);
            });
            return (Object)map[original];
        }

        private static GameObject CloneObject(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            var copy = new GameObject(source.name, source.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
            copy.tag = source.tag;
            copy.ActiveSelf = source.ActiveSelf;
            map[source] = copy;
            map[source.transform] = copy.transform;
            if (parent != null) copy.transform.SetParent(parent, false);
            foreach (var c in source.Components.Where(c => !(c is Transform)))
                map[c] = copy.Attach(c.GetType());
            foreach (var child in source.transform.Children)
                CloneObject(child.gameObject, copy.transform, map);
            return copy;
        }

        private static bool Serialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsLiteral || f.IsNotSerialized || f.IsInitOnly) return false;
            return f.IsPublic || f.IsDefined(typeof(SerializeField), true) || f.DeclaringType.Assembly == typeof(Object).Assembly;
        }

        private static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            for (var t = from.GetType(); t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!Serialized(f)) continue;
                    var value = CopyValue(f.GetValue(from), map);
                    if (value != Skip) f.SetValue(to, value);
                }
        }

        // What Unity does not serialize keeps the copy's own initial value.
        private static readonly object Skip = new object();

        private static object CopyValue(object value, Dictionary<object, object> map)
        {
            // A null field of a serializable class stays null here; Unity fills such a field with
            // a new instance.
            if (value == null) return null;
            var type = value.GetType();
            if (type.IsPrimitive || type.IsEnum || value is string || value is decimal) return value;
            object mapped;
            if (!type.IsValueType && map.TryGetValue(value, out mapped)) return mapped;
            if (value is Object) return value;
            // Delegates are copied, with each target inside the copied hierarchy swapped for its
            // copy. Unity copies no delegate, so listeners added at run time do not carry over to
            // its clones.
            if (value is Delegate) return Rebind((Delegate)value, map);
            if (type.IsValueType) return value;
            if (value is Array)
            {
                var array = (Array)value;
                var copy = Array.CreateInstance(type.GetElementType(), array.Length);
                map[value] = copy;
                for (var i = 0; i < array.Length; i++)
                {
                    var itemCopy = CopyValue(array.GetValue(i), map);
                    copy.SetValue(itemCopy == Skip ? null : itemCopy, i);
                }
                return copy;
            }
            if (value is IList && type.IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(type);
                map[value] = copy;
                foreach (var item in (IList)value)
                {
                    var itemCopy = CopyValue(item, map);
                    copy.Add(itemCopy == Skip ? null : itemCopy);
                }
                return copy;
            }
            if (!type.IsDefined(typeof(SerializableAttribute), false) || type.Assembly == typeof(object).Assembly) return Skip;
            var obj = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(type, true)
                : RuntimeHelpers.GetUninitializedObject(type);
            // Recording the copy keeps shared references shared, so two fields holding one object
            // end up holding one copy. Unity, without SerializeReference, gives each field its own
            // copy.
            map[value] = obj;
            CopyFields(value, obj, map);
            return obj;
        }

        private static Delegate Rebind(Delegate d, Dictionary<object, object> map)
        {
            Delegate result = null;
            foreach (var part in d.GetInvocationList())
            {
                object target;
                var copy = part.Target != null && map.TryGetValue(part.Target, out target)
                    ? Delegate.CreateDelegate(part.GetType(), target, part.Method)
                    : part;
                result = Delegate.Combine(result, copy);
            }
            return result;
        }
    }
}
