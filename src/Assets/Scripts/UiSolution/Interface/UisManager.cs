/*
 * Singleton component that owns the UI screens, windows and widgets under it and orders their show
 * and hide coroutines. Awake runs OnAwake on each UisBaseObject and registers it by its exact
 * runtime type; a caller must then run the Initialize coroutine so that slide positions get
 * computed. The static Show, Hide and HideCurrentWindowAndOpenAnother calls start coroutines that
 * keep one current screen, a current window over a stack of covered windows, and a set of opened
 * widgets matched to what the front screen or window requests. Window and screen transitions block
 * input by disabling the child GraphicRaycasters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CarParkingGame.UiSolution.Components;

namespace CarParkingGame.UiSolution.Interface
{
	public class UisManager : MonoBehaviour
	{
		[SerializeField]
		private Camera _cam2D;
		[SerializeField]
		private CanvasScaler _canvasScaler;
		[SerializeField]
		private UisSettings _settings;
		[SerializeField]
		private GameObject _uiRoot;

		private static UisManager _instance;
		
		private UisScreen _currentScreen;
		private UisWindow _currentWindow;
		private bool _blockInput;
		private bool _isInitialized;
		/// <summary>
		/// Collected in Awake, inactive children included; BlockInput switches all of them off and
		/// on.
		/// </summary>
		private UnityEngine.UI.GraphicRaycaster[] _graphicRaycasters;

		/// <summary>
		/// The reference height, with a width scaled to keep the screen's aspect ratio; see Awake.
		/// </summary>
		private Vector2 _scaledScreenSize;

		/// <summary>
		/// Keyed by concrete type, so each type can have one registered instance, and
		/// Get&lt;Base&gt;() does not find a subclass.
		/// </summary>
		private readonly Dictionary<Type, object> _widgets = new Dictionary<Type, object>();
		/// <summary>
		/// Windows hidden beneath the current one, in the order they were covered; hiding the
		/// current window pops the next one back.
		/// </summary>
		private readonly Stack<UisWindow> _openedWindows = new Stack<UisWindow>();
		/// <summary>
		/// Widgets shown through ShowWidget whose CacheByManager is true; the transitions diff
		/// against this set.
		/// </summary>
		private readonly HashSet<UisWidget> _openedWidgets = new HashSet<UisWidget>();
		/// <summary>
		/// Scratch sets shared by ShowWindow, HideCurrentAndOpenAnother and ShowScreen, which
		/// rebuild them when each starts.
		/// </summary>
		private HashSet<UisWidget> _windowWidgets;
		private HashSet<UisWidget> _widgetsToHide;
		private HashSet<UisWidget> _widgetsToOpen;

		private AudioListener _camAudioListener;

		private static UisManager Instance
		{
			get
			{
				// Falls back to a scene search when a static accessor runs before Awake has stored
				// the instance.
				return _instance ?? (_instance = FindObjectOfType<UisManager>());
			}
		}

		public static GameObject UiRoot { get { return Instance._uiRoot; } }

		public static Camera Cam2D { get { return Instance._cam2D; } }

		public static CanvasScaler CanvasScaler { get { return Instance._canvasScaler; } }

		public static Vector2 ScaledScreenSize { get { return Instance._scaledScreenSize; } }

		public static UisSettings Settings { get { return Instance._settings; } }

		public static bool IsInitialized { get { return Instance._isInitialized; } }

		/// <summary>
		/// Log-space blend of the width and height ratios, weighted by matchWidthOrHeight. For
		/// example, a 2560x1080 screen with a 1280x720 reference and match 0.5 gives logs 1 and
		/// 0.585, a midpoint of 0.79, and a factor of about 1.73.
		/// </summary>
		public static float CanvasScaleFactor
		{
			get
			{
				var actual = new Vector2(Screen.width, Screen.height);
				var logWidth = Mathf.Log(actual.x / CanvasScaler.referenceResolution.x, 2);
				var logHeight = Mathf.Log(actual.y / CanvasScaler.referenceResolution.y, 2);
				var logWeightedAverage = Mathf.Lerp(logWidth, logHeight, CanvasScaler.matchWidthOrHeight);
				return Mathf.Pow(2, logWeightedAverage);
			}
		}

		/// <summary>
		/// While true, the disabled raycasters stop UI clicks, and OnBack returns at once.
		/// </summary>
		public static bool BlockInput
		{
			get { return Instance._blockInput; }
			set
			{
				Instance._blockInput = value;
				foreach (var gr in Instance._graphicRaycasters)
				{
					gr.enabled = !value;
				}
			}
		}
		
		private void Awake()
		{
			_instance = this;
			_graphicRaycasters = GetComponentsInChildren<UnityEngine.UI.GraphicRaycaster>(true);
			// Screen.height over the float reference height is a float division. For example,
			// 1920x1080 with a reference height of 720 gives 1080/720 = 1.5 and a width of 1280.
			var width = Screen.width/(Screen.height / CanvasScaler.referenceResolution.y);
			_scaledScreenSize = new Vector2(width, CanvasScaler.referenceResolution.y);

			foreach (var w in GetComponentsInChildren<UisBaseObject>(true))
			{
				// OnAwake runs before registration; Dictionary.Add throws if two objects share a
				// runtime type.
				w.OnAwake();
				_widgets.Add(w.GetType(), w);
			}
		}

		/// <summary>
		/// Waits half a second, then calls SmoothMoveInitialize on each sliding object at one per
		/// frame, and sets IsInitialized only after the last one.
		/// </summary>
		public IEnumerator Initialize()
		{
			yield return new WaitForSeconds(0.5f);
			foreach (var w in _widgets)
			{
				if (w.Value is ISmoothMoveUis)
				{
					((ISmoothMoveUis) w.Value).SmoothMoveInitialize();
				}
				yield return null;
			}
			_isInitialized = true;
		}

		public static T Get<T>()
		{
			// Throws KeyNotFoundException when no object of exactly type T was registered.
			return (T)Instance._widgets[typeof(T)];
		}

		/// <summary>
		/// The current window gets the back press before the screen does; nothing happens while
		/// input is blocked.
		/// </summary>
		public static void OnBack(BackPressType btn)
		{
			if (Instance._blockInput)
			{
				return;
			}
			if (Instance._currentWindow != null)
			{
				Instance._currentWindow.OnBack(btn);
			}
			else if (Instance._currentScreen != null)
			{
				Instance._currentScreen.OnBack(btn);
			}
			else
			{
				Debug.LogWarning("Wciśnięto BACK, ale brak aktywnych okien i scen");
			}
		}

		public static void Show<T>()
		{
			ShowOrHide((UisBaseObject)Instance._widgets[typeof(T)], true);
		}

        public static void Show(UisBaseObject w)
        {
            ShowOrHide(w, true);
        }

        public static void Hide<T>()
		{
			ShowOrHide((UisBaseObject)Instance._widgets[typeof(T)], false);
		}

        public static void Hide(UisBaseObject w)
        {
            ShowOrHide(w, false);
        }

        /// <summary>
        /// Returns as soon as the coroutine starts. UisWindow derives from UisWidget, so the window
        /// test must come before the widget test. Screens can be shown but not hidden, and any
        /// other UisBaseObject throws.
        /// </summary>
        private static void ShowOrHide(UisBaseObject w, bool show)
		{
            if (w is UisScreen)
            {
                if (!show) throw new Exception("Nie można ukryć sceny! Zawsze musi być otwarta jedna scena.");
                Instance.StartCoroutine(Instance.ShowScreen(w as UisScreen));
            }
            else if (w is UisWindow)
            {
                Instance.StartCoroutine(Instance.ShowWindow(w as UisWindow, show));
            }
            else if (w is UisWidget)
            {
                Instance.StartCoroutine(Instance.ShowWidget(w as UisWidget, show));
            }
		    else
			{
				throw new ArgumentException();
			}
		}

		/// <summary>
		/// Needs a current window, because HideCurrentAndOpenAnother hides _currentWindow with no
		/// null check and does not touch the window stack.
		/// </summary>
		public static void HideCurrentWindowAndOpenAnother<T>()
		{
			Instance.StartCoroutine(Instance.HideCurrentAndOpenAnother((UisWindow)Instance._widgets[typeof(T)]));
		}

		/// <summary>
		/// Starts every transition, then polls once per frame until each widget reaches the target
		/// state; an empty set finishes after one frame.
		/// </summary>
		private IEnumerator ShowHideWidgets(IEnumerable<UisWidget> widgets, bool show)
		{
			foreach (var w in widgets)
			{
				// These calls go back through ShowOrHide, so each widget gets its own ShowWidget
				// coroutine.
				if (show) Show(w);
				else Hide(w);
			}

			var done = false;
			while (!done)
			{
				done = true;
				foreach (var w in widgets)
				{
					done = done && w.State == (show ? WidgetStateType.Visible : WidgetStateType.Hidden);
				}
				yield return null;
			}
		}
		
		private IEnumerator ShowWidget(UisWidget w, bool show)
		{
			// A widget joins _openedWidgets before its show starts and leaves only after its hide
			// ends, so a widget still closing counts as opened.
			if (show)
			{
				if (w.CacheByManager)
				{
					_openedWidgets.Add(w);
				}
				yield return StartCoroutine(w.Show());
			}
			else
			{
				yield return StartCoroutine(w.Hide());
				if (w.CacheByManager)
				{
					_openedWidgets.Remove(w);
				}
			}
		}

		/// <summary>
		/// Works out the widgets the front window or screen will need. For showing, that is w's
		/// widgets. For hiding, it is those of the window under the current one, or of the screen
		/// when the stack is empty. When hiding, the window hidden is _currentWindow, not w.
		/// </summary>
		private IEnumerator ShowWindow(UisWindow w, bool show)
		{
			BlockInput = true;
			_windowWidgets = new HashSet<UisWidget>();
			if (show)
			{
				_windowWidgets.UnionWith(w.EnabledWidgets);
			}
			else
			{
                if (_openedWindows.Count > 0)
                    _windowWidgets.UnionWith(_openedWindows.Peek().EnabledWidgets);
                else
                    _windowWidgets.UnionWith(_currentScreen.EnabledWidgets);
			}
			// Diffs the opened widgets against the target set. For example, opened {A,B} and
			// target {B,C} give hide {A} and open {C}.
			_widgetsToHide = new HashSet<UisWidget>(_openedWidgets);
			_widgetsToOpen = new HashSet<UisWidget>(_windowWidgets);
			_widgetsToHide.ExceptWith(_windowWidgets);
			_widgetsToOpen.ExceptWith(_openedWidgets);
            // Hiding is started but not awaited; the window change goes on a frame later.
            StartCoroutine(ShowHideWidgets(_widgetsToHide, false));
			yield return null;
			// EnableWidgetsFirst chooses whether the new widgets open before the window change or
			// at its end.
			if (w.EnableWidgetsFirst)
			{
				StartCoroutine(ShowHideWidgets(_widgetsToOpen, true));
				yield return null;
			}
			if (Get<WindowBackgroundWidget>().State == WidgetStateType.Hidden &&
			    w.EnableWindowBack)
			{
				StartCoroutine(Get<WindowBackgroundWidget>().Show());
			}

			if (_currentWindow != null)
			{
				yield return StartCoroutine(_currentWindow.Hide());
				// Showing over a window pushes it onto the stack. Hiding pops the covered window
				// back into view, or returns focus to the screen when the stack is empty.
				if (show)
				{
					_openedWindows.Push(_currentWindow);
					_currentWindow = null;
				}
				else
				{
					if (_openedWindows.Count > 0)
					{
						_currentWindow = _openedWindows.Pop();
						yield return StartCoroutine(_currentWindow.Show());
						_currentScreen.OnGetFocus(false);
					}
					else
					{
						_currentWindow = null;
						_currentScreen.OnGetFocus(true);
					}
				}
			}
			else if (show)
			{
				// Needs a current screen when the first window opens.
				_currentScreen.OnGetFocus(false);
			}

			if (show)
			{
				_currentWindow = w;
				yield return StartCoroutine(_currentWindow.Show());
			}

			// The background is hidden when no window remains or the remaining one does not use
			// it.
			if (Get<WindowBackgroundWidget>().StateVisible)
			{
				if (_currentWindow == null)
				{
					StartCoroutine(Get<WindowBackgroundWidget>().Hide());
				}
				else if (!_currentWindow.EnableWindowBack)
				{
					StartCoroutine(Get<WindowBackgroundWidget>().Hide());
				}
			}
			if (!w.EnableWidgetsFirst)
			{
				StartCoroutine(ShowHideWidgets(_widgetsToOpen, true));
				yield return null;
			}
			// Widget show coroutines started just before may still be running when input is
			// released.
			BlockInput = false;
		}

		private IEnumerator HideCurrentAndOpenAnother(UisWindow w)
		{
			BlockInput = true;
			_windowWidgets = new HashSet<UisWidget>();
			_windowWidgets.UnionWith(w.EnabledWidgets);
			_widgetsToHide = new HashSet<UisWidget>(_openedWidgets);
			_widgetsToOpen = new HashSet<UisWidget>(_windowWidgets);
			_widgetsToHide.ExceptWith(_windowWidgets);
			_widgetsToOpen.ExceptWith(_openedWidgets);
			StartCoroutine(ShowHideWidgets(_widgetsToHide, false));
			yield return null;
			if (w.EnableWidgetsFirst)
			{
				StartCoroutine(ShowHideWidgets(_widgetsToOpen, true));
				yield return null;
			}
			if (Get<WindowBackgroundWidget>().State == WidgetStateType.Hidden && w.EnableWindowBack)
			{
				StartCoroutine(Get<WindowBackgroundWidget>().Show());
			}

			yield return StartCoroutine(_currentWindow.Hide());

			_currentWindow = w;
			yield return StartCoroutine(_currentWindow.Show());

			if (!_currentWindow.EnableWindowBack && Get<WindowBackgroundWidget>().StateVisible)
			{
				StartCoroutine(Get<WindowBackgroundWidget>().Hide());
			}

			if (!w.EnableWidgetsFirst)
			{
				StartCoroutine(ShowHideWidgets(_widgetsToOpen, true));
				yield return null;
			}
			BlockInput = false;
		}

		/// <summary>
		/// An open window is closed first, with the stack cleared so nothing pops back. BlockInput
		/// is set after that call because ShowWindow clears it when it ends.
		/// </summary>
		private IEnumerator ShowScreen(UisScreen w)
		{
			if (_currentWindow != null)
			{
				_openedWindows.Clear();
				yield return StartCoroutine(ShowWindow(_currentWindow, false));
			}
			BlockInput = true;
			_widgetsToHide = new HashSet<UisWidget>(_openedWidgets);
			_widgetsToOpen = new HashSet<UisWidget>(w.EnabledWidgets);
			_widgetsToHide.ExceptWith(w.EnabledWidgets);
			_widgetsToOpen.ExceptWith(_openedWidgets);
            // Unlike window changes, each step here is awaited: widgets hide, the blackout covers
            // the swap of screens, then the new screen's widgets open.
            yield return StartCoroutine(ShowHideWidgets(_widgetsToHide, false));

			yield return StartCoroutine(Get<ScreenBlackoutWidget>().Show());

			if (_currentScreen != null)
			{
				yield return StartCoroutine(_currentScreen.Hide());
			}
			_currentScreen = w;
			yield return StartCoroutine(_currentScreen.Show());

			yield return StartCoroutine(Get<ScreenBlackoutWidget>().Hide());
			yield return StartCoroutine(ShowHideWidgets(_widgetsToOpen, true));
			BlockInput = false;
		}


		/// <summary>
		/// Looks up the AudioListener on the 2D camera at the first call and caches it; without a
		/// camera the call does nothing.
		/// </summary>
		public static void EnableAudioListenerOnCam(bool stan)
		{
			if (Instance._camAudioListener == null)
			{
				if (Cam2D == null)
				{
					return;
				}
				Instance._camAudioListener = Cam2D.GetComponent<AudioListener>();
			}

			Instance._camAudioListener.enabled = stan;

		}
	}
}
