/*
 * Drives the game from text commands in place of a player. Start registers the built scenes and
 * loads either Intro or, when given "Test" followed by three integers, the Test scene with those
 * integers. Execute splits each command line into words and maps it onto simulated time, taps,
 * back presses, input axes, trigger and collision messages, or a screen dump. Find resolves names
 * to active objects, and Click searches an object's components first for a control field, then for
 * a writable property, then for a public method. Screen reads the UI manager's private fields by
 * reflection and prints the scene, cars, level counts, windows, widgets, labels and bars, all
 * formatted invariantly by Format.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace CarParkingGame.Example
{
    /// <summary>The user's commands (see the README): what the host hands to the game.</summary>
    public static class Host
    {
        /// <summary>
        /// Without DeclaredOnly, a lookup finds a type's own fields and inherited public ones, but
        /// not private fields of base classes; BaseField covers those.
        /// </summary>
        private const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Registers the scenes and prefabs and loads the first scene.</summary>
        public static void Start(string[] args)
        {
            Engine.Reset();
            Scenes.Register();
            // For example, "Test 2 5 1" stores [2, 5, 1] in TestArgs; int.Parse throws on a
            // non-numeric value.
            if (args.Length == 4 && args[0] == "Test")
            {
                Scenes.TestArgs = args.Skip(1).Select(int.Parse).ToArray();
                SceneManager.LoadScene("Test");
            }
            else
            {
                SceneManager.LoadScene("Intro");
            }
            // Steps once so the requested scene load is processed before the first command
            // arrives.
            Engine.Step();
        }

        public static void Execute(string line)
        {
            // Runs of spaces collapse and blank lines do nothing. A command given too few
            // arguments throws when args is indexed.
            var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return;
            var args = words.Skip(1).ToArray();
            switch (words[0])
            {
                case "wait":
                    // The amount is parsed with the invariant culture, so "wait 1.5" needs a dot
                    // whatever the machine's locale.
                    Engine.Run(Parse<float>(args[0]));
                    break;
                case "screen":
                    Console.Write(Screen());
                    break;
                case "click":
                    // "click Object member [args]" acts on the named object, then steps so the
                    // effects of its listeners show before the next command.
                    Click(Find(args[0]), args[1], args.Skip(2).ToArray());
                    Engine.Step();
                    break;
                case "back":
                    Engine.PressBack();
                    Engine.Step();
                    break;
                case "axis":
                    // Sets a virtual input axis by name and, unlike the tap commands, does not
                    // step.
                    CarParkingGame.CrossPlatformInput.CrossPlatformInputManager.SetAxis(args[0], Parse<float>(args[1]));
                    break;
                case "trigger":
                    // Any word other than "enter" sends the exit message. Each further name is
                    // looked up, and its Collider is passed to the target in a separate message.
                    var message = args[1] == "enter" ? "OnTriggerEnter" : "OnTriggerExit";
                    var target = Find(args[0]);
                    foreach (var name in args.Skip(2))
                        Engine.Send(target, message, Find(name).GetComponent<Collider>());
                    Engine.Step();
                    break;
                case "collide":
                    // The collision carries a temporary object tagged with the given tag, which is
                    // destroyed once the message has been sent.
                    var other = new GameObject("collision") { tag = args[1] };
                    Engine.Send(Find(args[0]), "OnCollisionEnter", new Collision(other));
                    UnityEngine.Object.Destroy(other);
                    Engine.Step();
                    break;
                case "quit":
                    Application.Quit();
                    break;
                default:
                    throw new ArgumentException("unknown command: " + words[0]);
            }
        }

        /// <summary>The active game object of that name.</summary>
        public static GameObject Find(string name)
        {
            // Only objects active in the hierarchy count; when several share a name, the first in
            // SceneObjects order is used.
            var found = Engine.SceneObjects().FirstOrDefault(g => g.activeInHierarchy && g.name == name);
            if (found == null) throw new ArgumentException("no active object named " + name);
            return found;
        }

        /// <summary>A tap: a Button, Toggle or Slider field of one of its components, or a method a button would call.</summary>
        public static void Click(GameObject go, string member, string[] args)
        {
            // First pass: a field named member, own or inherited and of any access, that holds a
            // Button, a GameObject with a Button, a Toggle, a TMP input field or a Slider. The
            // first component with such a field decides; a field of any other type falls through
            // to later components.
            foreach (var c in go.GetComponents<Component>())
            {
                var field = c.GetType().GetField(member, AnyInstance) ?? BaseField(c.GetType(), member);
                if (field == null) continue;
                var value = field.GetValue(c);
                if (value is GameObject && ((GameObject)value).GetComponent<Button>() != null) value = ((GameObject)value).GetComponent<Button>();
                if (value is Button)
                {
                    var button = (Button)value;
                    // Inactive or non-interactable buttons throw instead of clicking, since a
                    // player could not press them.
                    if (!button.interactable || !button.gameObject.activeInHierarchy) throw new InvalidOperationException(member + " is not interactable");
                    // OnPointerClick with the left button runs the button's onClick listeners as a
                    // tap would.
                    button.OnPointerClick(new PointerEventData { button = PointerEventData.InputButton.Left });
                    return;
                }
                if (value is Toggle)
                {
                    var toggle = (Toggle)value;
                    // Without an argument the toggle flips; "click X _toggle true" sets it
                    // explicitly.
                    toggle.isOn = args.Length > 0 ? Parse<bool>(args[0]) : !toggle.isOn;
                    return;
                }
                if (value is TMPro.TMP_InputField)
                {
                    var input = (TMPro.TMP_InputField)value;
                    // All arguments are joined with spaces, so multi-word text survives the
                    // command's splitting. onEndEdit is invoked by hand, as if the user had
                    // finished typing.
                    input.text = string.Join(" ", args);
                    input.onEndEdit.Invoke(input.text);
                    return;
                }
                if (value is Slider)
                {
                    ((Slider)value).value = Parse<float>(args[0]);
                    return;
                }
            }
            // Second pass: a public writable property, used only with exactly one argument, which
            // is converted to the property's type invariantly.
            foreach (var c in go.GetComponents<Component>())
            {
                var property = c.GetType().GetProperty(member, BindingFlags.Instance | BindingFlags.Public);
                if (property == null || !property.CanWrite || args.Length != 1) continue;
                property.SetValue(c, Convert.ChangeType(args[0], property.PropertyType, CultureInfo.InvariantCulture));
                return;
            }
            foreach (var c in go.GetComponents<Component>())
            {
                // Third pass: the first public method with that name whose parameter count, not
                // counting PointerEventData parameters, equals the argument count. Those
                // parameters receive a fresh left-click event, and the others take args in order
                // through i.
                var method = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                    .FirstOrDefault(m => m.Name == member && m.GetParameters().Count(p => p.ParameterType != typeof(PointerEventData)) == args.Length);
                if (method == null) continue;
                var i = 0;
                var values = method.GetParameters().Select(p => p.ParameterType == typeof(PointerEventData)
                    ? new PointerEventData { button = PointerEventData.InputButton.Left }
                    : Convert.ChangeType(args[i++], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
                var result = method.Invoke(c, values);
                // A method returning IEnumerator is treated as a coroutine and started on the
                // component, so it runs during later steps instead of being discarded.
                if (result is IEnumerator && c is MonoBehaviour) ((MonoBehaviour)c).StartCoroutine((IEnumerator)result);
                return;
            }
            // Reached only when none of the three passes matched on any component of the object.
            throw new ArgumentException(go.name + " has no button or method " + member);
        }

        /// <summary>
        /// Climbs the base types with DeclaredOnly so private fields of base classes are found; the
        /// most derived declaration wins.
        /// </summary>
        private static FieldInfo BaseField(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var f = t.GetField(name, AnyInstance | BindingFlags.DeclaredOnly);
                if (f != null) return f;
            }
            return null;
        }

        /// <summary>The active scene, the current screen, the open windows and the visible widgets with their Bind_ values.</summary>
        public static string Screen()
        {
            var text = new System.Text.StringBuilder();
            text.AppendLine("scene: " + SceneManager.GetActiveScene().name);
            // The cars line lists each CarSetup that FindObjectsOfType returns, which are only the
            // active ones.
            var cars = UnityEngine.Object.FindObjectsOfType<CarParkingGame.Cars.CarSetup>();
            if (cars.Length > 0) text.AppendLine("cars: " + string.Join(", ", cars.Select(Describe)));
            // Level counts appear only while a stage manager exists: active objects tagged
            // StaticCar, plus the cones and parking places found.
            if (UnityEngine.Object.FindObjectOfType<CarParkingGame.Game.Stages.AbstractStageManager>() != null)
            {
                var tags = Engine.SceneObjects().Where(g => g.activeInHierarchy).Select(g => g.tag).ToList();
                text.AppendLine("level: static cars=" + tags.Count(t => t == "StaticCar") + " cones=" + UnityEngine.Object.FindObjectsOfType<CarParkingGame.LevelEditor.ObstacleCone>().Length
                    + " parking places=" + UnityEngine.Object.FindObjectsOfType<CarParkingGame.LevelEditor.ParkingPlace>().Length);
            }
            var manager = UnityEngine.Object.FindObjectOfType<UisManager>();
            if (manager != null)
            {
                // The UI manager keeps this state in private fields, so it is read by field name;
                // renaming those fields breaks this output.
                var screen = (UisScreen)BaseField(typeof(UisManager), "_currentScreen").GetValue(manager);
                var window = (UisWindow)BaseField(typeof(UisManager), "_currentWindow").GetValue(manager);
                var stacked = (Stack<UisWindow>)BaseField(typeof(UisManager), "_openedWindows").GetValue(manager);
                text.AppendLine("screen: " + (screen == null ? "-" : Describe(screen)));
                // Enumerating a Stack yields the top first, so Reverse lists windows from the
                // bottom. The current window, which is not on the stack, comes last.
                var windows = stacked.Reverse().Where(w => w != null).Concat(window == null ? new UisWindow[0] : new[] { window }).ToList();
                text.AppendLine("windows: " + (windows.Count == 0 ? "-" : string.Join(", ", windows.Select(w => w.GetType().Name))));
                if (window != null) text.AppendLine("  " + Describe(window));
                // Widgets that are not among the windows are printed only while StateVisible,
                // together with their Bind_ values.
                foreach (var w in manager.GetComponentsInChildren<UisWidget>())
                    if (!windows.Contains(w) && w.StateVisible) text.AppendLine("widget: " + Describe(w));
                // Labels and bars are gathered per open window, then per screen, then per
                // non-window widget. Null entries and inactive objects are skipped, which also
                // covers the case of no current screen.
                foreach (var w in windows.Concat(new UisBaseObject[] { screen }).Concat(manager.GetComponentsInChildren<UisWidget>().Where(x => !windows.Contains(x))))
                {
                    if (w == null || !w.gameObject.activeInHierarchy) continue;
                    var labels = w.GetComponentsInChildren<TMPro.TMP_Text>().Where(l => !string.IsNullOrEmpty(l.text)).ToList();
                    // Empty labels are dropped and line breaks are flattened, so each object's
                    // labels stay on one output line.
                    if (labels.Count > 0) text.AppendLine("  " + w.GetType().Name + " labels: " + string.Join(" | ", labels.Select(l => l.text.Replace("\r", "").Replace("\n", " "))));
                    var bars = w.GetComponentsInChildren<Image>().Where(b => b.name.EndsWith("Bar")).ToList();
                    // Bars are Images whose names end in Bar, printed as Parent.Name=fill with the
                    // fill rounded by Format, e.g. 0.756 prints as 0.76.
                    if (bars.Count > 0) text.AppendLine("  " + w.GetType().Name + " bars: " + string.Join(" ", bars.Select(b => b.transform.parent.name + "." + b.name + "=" + Format(b.fillAmount))));
                }
            }
            return text.ToString();
        }

        /// <summary>A car as it stands: its speed and its look (paint and windows by their ids in the game's data).</summary>
        private static string Describe(CarParkingGame.Cars.CarSetup car)
        {
            var cars = CarParkingGame.Game.GameConfig.Instance.Cars;
            // Paint and windows are matched by exact colour equality against the game's car data;
            // a material colour that matches no entry prints "-". Rims are read from the first
            // rim's texture only.
            var paint = cars.CarColors.FirstOrDefault(c => c.Color == car.CarParts.Body.material.color);
            var windows = cars.CarWindows.FirstOrDefault(c => c.Color == car.CarParts.Windows.material.color);
            var rims = car.CarParts.Rims[0].material.mainTexture;
            return "Car_" + car.CarId + " speed=" + Format(car.CarComponents.Controller.speed) + " paint=" + (paint == null ? "-" : paint.Id.ToString())
                + " windows=" + (windows == null ? "-" : windows.Id.ToString()) + " rims=" + (rims == null ? "-" : rims.name) + " plate=" + car.CarParts.LicensePlate.text;
        }

        private static string Describe(UisBaseObject w)
        {
            // Each public property without indexer parameters that is named Bind_X prints as
            // X=value; for example, Bind_Progress holding 40 gives Progress=40.
            var values = w.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(p => p.Name.StartsWith("Bind_") && p.GetIndexParameters().Length == 0)
                .Select(p => p.Name.Substring(5) + "=" + Format(p.GetValue(w, null)));
            var line = w.GetType().Name;
            var joined = string.Join(" ", values);
            return joined.Length == 0 ? line : line + " " + joined;
        }

        private static string Format(object value)
        {
            // The float check must come before IFormattable: 3.14159 rounds to 3.14, while other
            // formattables print in full with the invariant culture. Collections other than
            // strings print as [a,b], with each element formatted the same way, and null prints
            // "-".
            if (value == null) return "-";
            if (value is float || value is double) return Math.Round(Convert.ToDouble(value), 2).ToString(CultureInfo.InvariantCulture);
            if (value is IFormattable) return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
            if (value is IEnumerable && !(value is string)) return "[" + string.Join(",", ((IEnumerable)value).Cast<object>().Select(Format)) + "]";
            return value.ToString();
        }

        private static T Parse<T>(string text)
        {
            // Uses the invariant culture so "0.5" parses the same on every machine; text that
            // cannot be converted throws.
            return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
