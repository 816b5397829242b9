/*
 * Builds Unity objects by reflection so that scripts of the game assembly get their inspector
 * fields filled the way a scene would fill them. Add attaches a component, along with any
 * companions listed in Companions, and hands it to Wire. Wire walks the component's type and its
 * bases inside the game assembly and gives each empty public or SerializeField field a value from
 * Make. Make reuses a component registered through Share if one fits; otherwise it creates
 * strings, arrays sized by Counts, child nodes, nested components up to a depth limit, loaded
 * resources or serializable plain objects, which it wires in turn. Shared is static, so Clear must
 * run before a new scene's Share calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CarParkingGame.Game;
using UnityEngine;

namespace CarParkingGame.Example
{
    /// <summary>
    /// Makes objects as the editor's scenes and prefabs hold them: a component's inspector references are
    /// linked to the scene's objects of that type, or get a child object of their own named after the field.
    /// </summary>
    public static class Builder
    {
        /// <summary>
        /// DeclaredOnly makes GetFields return only the fields a type declares itself. Wire's loop
        /// over base types therefore sees each field once and still reaches private fields of base
        /// classes, which a lookup on the derived type would not return.
        /// </summary>
        private const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        /// <summary>
        /// Wire stops climbing the type chain at the first type outside this assembly, so fields of
        /// engine base classes such as MonoBehaviour are never touched.
        /// </summary>
        private static readonly Assembly Game = typeof(GameConfig).Assembly;

        /// <summary>Objects of the scene being built, by type, for references between them.</summary>
        private static readonly List<Component> Shared = new List<Component>();

        /// <summary>
        /// Without this, components shared while building an earlier scene would keep being
        /// returned by Make for matching field types.
        /// </summary>
        public static void Clear() { Shared.Clear(); }

        /// <summary>
        /// The object gets a RectTransform by default so it can sit under a canvas; pass rect false
        /// for 3D parts. SetParent with false keeps the default local position, rotation and scale
        /// under the parent.
        /// </summary>
        public static GameObject Node(string name, Transform parent, bool rect = true)
        {
            var go = rect ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
            if (parent != null) go.transform.SetParent(parent, false);
            return go;
        }

        /// <summary>A component that other objects of the scene may reference by its type.</summary>
        public static T Share<T>(T c) where T : Component
        {
            // Order matters: Make returns the first shared component assignable to a field's type,
            // so the earlier Share wins when two match.
            Shared.Add(c);
            return c;
        }

        /// <summary>How many elements an array field holds in the scenes (by field name); others are empty.</summary>
        public static readonly Dictionary<string, int> Counts = new Dictionary<string, int>
        {
            { "_staticCarsRefMats", 3 }, { "_staticCarsQuality", 3 }, { "_playersCarsQuality", 3 }, { "_tireMarks", 2 },
            { "_resolution", 3 }, { "TiltSteering", 2 }, { "InvertControls", 2 }, { "_trophies", 4 }, { "_trophyIcons", 4 },
            { "_borders", 4 }, { "_numbers", 4 }, { "_rewardBoxes", 3 }, { "_rewardAnimators", 3 }, { "_holders", 2 },
            { "_starterPacks", 2 }, { "_fuelParticlePosition", 10 }, { "Days", 7 }, { "_levelsHolder", 3 }, { "_stageBronze", 3 }, { "_stageSilver", 3 }, { "_stageGold", 3 }, { "_refreshIcons", 3 },
        };

        /// <summary>Components that a script finds beside itself with GetComponent, as its prefab holds them.</summary>
        public static readonly Dictionary<Type, Type[]> Companions = new Dictionary<Type, Type[]>
        {
            { typeof(CarParkingGame.Interface.DayByDayButton), new[] { typeof(UnityEngine.UI.Image), typeof(UnityEngine.UI.Button) } },
            { typeof(CarParkingGame.UiSolution.Components.TextBinder), new[] { typeof(TMPro.TextMeshProUGUI) } },
        };

        /// <summary>Adds the component with its companions and wires it.</summary>
        public static Component Add(GameObject go, Type type, int depth = 0)
        {
            Type[] companions;
            // Companions are added before the component itself, so they already exist on the
            // object when the component first looks for them, for instance a TextBinder finding
            // its TextMeshProUGUI.
            if (Companions.TryGetValue(type, out companions))
                foreach (var c in companions) go.AddComponent(c);
            var component = Wire(go.AddComponent(type), depth);
            // A TextBinder made here starts as localizable; Label sets this back to false when it
            // is given no code.
            if (component is CarParkingGame.UiSolution.Components.TextBinder) Set(component, "_isLocalizable", true);
            return component;
        }

        public static T Add<T>(GameObject go) where T : Component
        {
            return (T)Add(go, typeof(T));
        }

        /// <summary>Fills the empty inspector references of the component and of what it makes, depth first.</summary>
        public static T Wire<T>(T c, int depth = 0) where T : Component
        {
            // Wiring starts at the component's own transform, so every node Make creates for it
            // becomes a child of that object.
            Wire(c, c.transform, depth);
            return c;
        }

        private static void Wire(object target, Transform parent, int depth)
        {
            // Climbs from the runtime type through its base types for as long as they belong to
            // the game assembly.
            for (var t = target.GetType(); t != null && t.Assembly == Game; t = t.BaseType)
            {
                foreach (var f in t.GetFields(Fields))
                {
                    // Only fields the inspector would serialize qualify: instance fields that are
                    // not readonly and are either public or marked SerializeField.
                    if (f.IsStatic || f.IsInitOnly || !(f.IsPublic || f.IsDefined(typeof(SerializeField)))) continue;
                    var current = f.GetValue(target);
                    // A field that already holds a value keeps it, so values set before wiring
                    // survive. A zero-length array counts as empty and is replaced by a newly
                    // sized one.
                    if (current != null && !(current is Array && ((Array)current).Length == 0)) continue;
                    // A field named in Self on a component gets that component's own GameObject,
                    // or its transform for any other field type, instead of a new child.
                    var value = Self.Contains(f.Name) && target is Component ? Itself((Component)target, f.FieldType) : Make(f.FieldType, f.Name, parent, depth);
                    // A null from Make leaves the field as it was, for example for abstract
                    // component types or beyond the depth limit.
                    if (value != null) f.SetValue(target, value);
                }
            }
        }

        /// <summary>Fields by which a script refers to its own object.</summary>
        private static readonly string[] Self = { "_gameObject", "_transform", "_rectTransform" };

        private static object Itself(Component c, Type type)
        {
            // Any type other than GameObject receives the transform, which is a RectTransform when
            // the object was made by Node with rect left true.
            return type == typeof(GameObject) ? (object)c.gameObject : c.transform;
        }

        private static object Make(Type type, string name, Transform parent, int depth)
        {
            // A shared component of a compatible type takes precedence over every other rule; this
            // is how references between the scene's managers and widgets get linked.
            var shared = Shared.FirstOrDefault(s => type.IsInstanceOfType(s));
            if (shared != null) return shared;
            if (type == typeof(string)) return string.Empty;
            if (type.IsArray)
            {
                int count;
                // A field name missing from Counts leaves count at 0, giving an empty array.
                // Elements are named after the field plus their index, e.g. _trophies0 to
                // _trophies3 for a count of 4.
                Counts.TryGetValue(name, out count);
                var array = Array.CreateInstance(type.GetElementType(), count);
                // Each element goes through Make at the same depth, so shared components are
                // reused while nodes and nested components are made once per element.
                for (var i = 0; i < count; i++) array.SetValue(Make(type.GetElementType(), name + i, parent, depth), i);
                return array;
            }
            if (type == typeof(GameObject)) return Node(name, parent);
            if (type == typeof(Transform) || type == typeof(RectTransform)) return Node(name, parent).transform;
            if (typeof(Component).IsAssignableFrom(type))
            {
                // Abstract types cannot be added, and UisBaseObject types are only ever the shared
                // instances found above. The depth check stops chains of components that reference
                // each other: the top component is depth 0, and components are made here at depths
                // 1 through 4 at most.
                if (type.IsAbstract || depth > 3 || typeof(CarParkingGame.UiSolution.Interface.UisBaseObject).IsAssignableFrom(type)) return null;
                return Add(Node(name, parent), type, depth + 1);
            }
            // Other engine assets, except ScriptableObjects, are loaded from Resources by the
            // field's name, so a field _icon looks for a resource called _icon. A missing resource
            // yields null and leaves the field unset.
            if (typeof(UnityEngine.Object).IsAssignableFrom(type) && !typeof(ScriptableObject).IsAssignableFrom(type))
                return Resources.Load(name, type);
            // A plain Serializable class of the game that has a parameterless constructor is
            // created and then wired itself. Its object and component fields become children of a
            // new node named after the field, one level deeper.
            if (type.Assembly == Game && type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && type.GetConstructor(Type.EmptyTypes) != null)
            {
                var obj = Activator.CreateInstance(type);
                Wire(obj, Node(name, parent).transform, depth + 1);
                return obj;
            }
            return null;
        }

        /// <summary>A text label: translated by its code, and/or showing the bound properties through its format.</summary>
        public static TMPro.TextMeshProUGUI Label(Component parent, string name, string code, string format, params object[] modelsAndProperties)
        {
            var binder = (CarParkingGame.UiSolution.Components.TextBinder)Add(Node(name, parent.transform), typeof(CarParkingGame.UiSolution.Components.TextBinder));
            // The label is translated only when a code is given; otherwise its text comes from the
            // format and the bindings alone.
            Set(binder, "_isLocalizable", code != null);
            // Null code and format are stored as empty strings.
            Set(binder, "_code", code ?? string.Empty);
            Set(binder, "_format", format ?? string.Empty);
            Bind(binder, modelsAndProperties);
            // Returns the text component that Add placed beside the binder as its companion.
            return binder.GetComponent<TMPro.TextMeshProUGUI>();
        }

        /// <summary>The values a text binder's format places: pairs of a model and its property name.</summary>
        public static void Bind(object binder, params object[] modelsAndProperties)
        {
            // Arguments are read as model and property-name pairs, so four arguments give two
            // entries and an odd trailing one is ignored. A pair given in the wrong order fails at
            // the casts below.
            var bindings = new CarParkingGame.UiSolution.Binding.BindableEntry[modelsAndProperties.Length / 2];
            for (var i = 0; i < bindings.Length; i++)
                bindings[i] = new CarParkingGame.UiSolution.Binding.BindableEntry
                {
                    Model = (CarParkingGame.UiSolution.Binding.BindableModel)modelsAndProperties[2 * i],
                    PropertyName = (string)modelsAndProperties[2 * i + 1],
                    Format = string.Empty
                };
            // A binder without entries is marked not bindable, which is what Label does for text
            // that is only translated.
            Set(binder, "_isBindable", bindings.Length > 0);
            Set(binder, "_bindings", bindings);
        }

        /// <summary>Sets an inspector field by name.</summary>
        public static void Set(object target, string field, object value)
        {
            // Unlike Wire, this lookup climbs past the game assembly, so any declared instance
            // field anywhere up the hierarchy can be set. The most derived declaration with that
            // name wins.
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(field, Fields);
                if (f == null) continue;
                f.SetValue(target, value);
                return;
            }
            // A misspelled field name fails immediately here instead of leaving an inspector value
            // silently unset.
            throw new ArgumentException(target.GetType().Name + " has no field " + field);
        }

        /// <summary>
        /// Mirrors Set: returns the most derived declared instance field of that name, and throws
        /// when no type in the chain declares it.
        /// </summary>
        public static object Get(object target, string field)
        {
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(field, Fields);
                if (f != null) return f.GetValue(target);
            }
            throw new ArgumentException(target.GetType().Name + " has no field " + field);
        }
    }
}
