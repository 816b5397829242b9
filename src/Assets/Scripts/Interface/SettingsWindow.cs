/*
 * Drives the settings window: it loads the saved profile settings into toggles and sliders before
 * each show, and writes user changes back to the profile. Slider listeners and the social
 * authentication handler are attached in DoBeforeShow and detached in DoAfterHide, so they exist
 * only while the window is visible. Changes to the player's car quality, tire marks, SFX volume
 * and steering also raise static events, so other systems can react without holding a reference to
 * this window. Static-car quality is applied by copying reference materials onto the shared scene
 * materials. Screen resolution is scaled from the screen size captured in OnAwake.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CarParkingGame.Game;
using CarParkingGame.Game.GameProgress;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Interface;
using CarParkingGame.UiSolution.Localization;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace CarParkingGame.Interface
{
    /// <summary>
    /// Sections are GameObjects toggled by SetActive; only the social section starts active.
    /// </summary>
    public class SettingsWindow : UisWindowMove
    {
        /// <summary>
        /// Names the settings sections that the six section GameObjects below correspond to.
        /// </summary>
        public enum SettingsState
        {
            Social,
            Language,
            Graphics,
            Sound,
            Gameplay,
            Steering,
        }

        //  zmiany w ustawieniach steeringu
        public static event Action SteeringSettingsChanged;
        //  zmiany w ustawieniach audio (głośność)
        public static event EventHandler AudioSoundVolumeChanged;
        //  zmiany w ustawieniach graficznych (jakość modelu samochodu, tire marks)
        public static event EventHandler PlayersCarQualityChanged;
        /// <summary>
        /// Raised with this window as sender whenever SetTireMarksEnabled stores a new value.
        /// </summary>
        public static event EventHandler TireMarksEnabledChanged;
        /// <summary>
        /// Shared by both tilt-steering and invert-controls changes, so listeners must re-read both
        /// values.
        /// </summary>
        public static event EventHandler VisualSteeringSettingsChanged;


        [SerializeField]
        private GameObject _social;
        [SerializeField]
        private GameObject _language;
        [SerializeField]
        private GameObject _graphics;
        [SerializeField]
        private GameObject _sound;
        [SerializeField]
        private GameObject _gameplay;
        [SerializeField]
        private GameObject _steering;

        [SerializeField]
        [Header("Social")]
        private GameObject _socialSignInButton;
        [SerializeField]
        private GameObject _socialSignOutButton;

        [SerializeField]
        [Header("Language")]
        private SettingsLanguages _languageSettings;

        [SerializeField]
        [Header("Graphics")]
        private Material _staticCarsMat1;
        [SerializeField]
        private Material _staticCarsMat2;
        [SerializeField]
        private Material _staticCarsMat3;
        /// <summary>
        /// Indexed directly by the static-car quality value, so it needs one entry per quality
        /// level that can be chosen.
        /// </summary>
        [SerializeField]
        private Material[] _staticCarsRefMats;
        /// <summary>
        /// Each graphics toggle array is matched by index to a stored byte, so toggle i means
        /// setting value i.
        /// </summary>
        [SerializeField]
        private Toggle[] _staticCarsQuality;
        [SerializeField]
        private Toggle[] _playersCarsQuality;
        [SerializeField]
        private Toggle[] _tireMarks;
        /// <summary>
        /// Toggle i corresponds to _resolutions[i], so this array must not be longer than
        /// _resolutions.
        /// </summary>
        [SerializeField]
        private Toggle[] _resolution;
        /// <summary>
        /// Screen size read once in OnAwake; every resolution scale is applied to these values
        /// rather than to the current size.
        /// </summary>
        private float _nativeX;
        private float _nativeY;

        [SerializeField]
        [Header("Audio")]
        private SettingsAudio _audioSettings;

        [SerializeField]
        [Header("Steering")]
        private SettingsSteering _steeringSettings;


        /// <summary>
        /// Scale factors for the resolution toggles; for example, 0.75 on a 1920x1080 screen gives
        /// 1440x810.
        /// </summary>
        private static float[] _resolutions = new float[]
        {
            0.75f,
            0.85f,
            1f
        };



        /// <summary>
        /// Toolbar and currency widgets kept enabled while this window is open.
        /// </summary>
        public override IEnumerable<UisWidget> EnabledWidgets
        {
            get
            {
                yield return UisManager.Get<ToolbarWidget>();
                yield return UisManager.Get<ToolbarCurrencyWidget>();
            }
        }

        public Material[] StaticCarsRefMats
        {
            get
            {
                return (_staticCarsRefMats);
            }
        }







        //  właściwości dla bind'ingu

        #region bind SteeringScale
        [BindableProperty]
        public int Bind_ControllerScale
        {
            get
            {
                // Stored as 0..1 and exposed as a whole percent, truncated by the cast; 0.755
                // becomes 75.
                return ((int)(GameConfig.Instance.Profile.Settings.Steering.ControllersScale * 100f));
            }
        }
        #endregion //  bind SteeringScale

        #region bind SteeringPos
        [BindableProperty]
        public int Bind_ControllerPosition
        {
            get
            {
                return ((int)(GameConfig.Instance.Profile.Settings.Steering.ControllersPosition * 100f));
            }
        }
        #endregion //  bind SteeringPos
        #region bind Audio: Sound
        [BindableProperty]
        public int Bind_AudioSound
        {
            get
            {
                return ((int)(GameConfig.Instance.Profile.Settings.Sound.Sound * 100f));
            }
        }
        #endregion //  bind Audio: Sound

        #region bind Audio: Music
        [BindableProperty]
        public int Bind_AudioMusic
        {
            get
            {
                return ((int)(GameConfig.Instance.Profile.Settings.Sound.Music * 100f));
            }
        }
        #endregion //  bind Audio: Music





        public override void OnAwake()
        {
            base.OnAwake();

            _social.SetActive(true);
            _language.SetActive(false);
            _graphics.SetActive(false);
            _sound.SetActive(false);
            _gameplay.SetActive(false);
            _steering.SetActive(false);

            // Captured before any SetResolution call in this window, so it serves as the unscaled
            // base for the later scaling.
            _nativeX = Screen.width;
            _nativeY = Screen.height;

            // Applies the saved static-car quality at startup, without waiting for the window to
            // open.
            SetStaticCarsQuality(GameConfig.Instance.Profile.Settings.Graphics.StaticCarsQuality);
        }



        /// <summary>
        /// Each slider value is set before its listener is added, because assigning Slider.value
        /// fires onValueChanged and would otherwise write the same value straight back and raise
        /// change events.
        /// </summary>
        protected override void DoBeforeShow()
        {
            base.DoBeforeShow();

            #region settings - social
            // Static event; it is removed in DoAfterHide so a hidden window does not keep handling
            // sign-in results.
            SocialManager.AuthenticationFinished += SocialManagerOnAuthenticationFinished;
            // Sign-in is offered only when the player is neither signed in nor in the middle of
            // signing in. Sign-out is always hidden here.
            _socialSignInButton.SetActive(!SocialManager.Instance.Authenticated && !SocialManager.Instance.Authenticating);
            _socialSignOutButton.SetActive(false);
            #endregion //  settings - social

            #region settings - language
            // Refresh looks the code up in its map, so the saved language code must be one of its
            // keys.
            _languageSettings.Refresh(GameConfig.Instance.Profile.Settings.Language.Language);
            #endregion //  settings - language

            #region settings - audio
            //  SFX volume
            _audioSettings.AudioSoundSlider.value = GameConfig.Instance.Profile.Settings.Sound.Sound * 100f;
            // Profile stores 0..1 and the slider shows 0..100; a stored 0.6 puts the slider at 60.
            _audioSettings.AudioSoundSlider.onValueChanged.AddListener(AudioSoundSliderOnValueChanged);
            //  music volume
            _audioSettings.AudioMusicSlider.value = GameConfig.Instance.Profile.Settings.Sound.Music * 100f;
            _audioSettings.AudioMusicSlider.onValueChanged.AddListener(AudioMusicSliderOnValueChanged);
            #endregion //  settings - audio

            #region graphics
            // A toggle is on only when its index equals the stored byte; a stored value past the
            // array end leaves every toggle off.
            for (int i = 0; i < _staticCarsQuality.Length; i++)
            {
                _staticCarsQuality[i].isOn = i == GameConfig.Instance.Profile.Settings.Graphics.StaticCarsQuality;
            }

            for (int i = 0; i < _playersCarsQuality.Length; i++)
            {
                _playersCarsQuality[i].isOn = i == GameConfig.Instance.Profile.Settings.Graphics.PlayersCarQuality;
            }

            for (int i = 0; i < _tireMarks.Length; i++)
            {
                _tireMarks[i].isOn = i == GameConfig.Instance.Profile.Settings.Graphics.TireMarksEnabled;
            }

            // Matching uses exact float equality, so a saved resolution that is not one of the
            // _resolutions entries turns every toggle off.
            for (int i = 0; i < _resolution.Length; i++)
            {
                _resolution[i].isOn = (_resolutions[i] == GameConfig.Instance.Profile.Settings.Graphics.Resolution);
            }
            #endregion //  graphics

            #region settings - steerings
            // Same 0..1 to 0..100 mapping as the audio sliders.
            _steeringSettings.ControllerScaleSlider.value = GameConfig.Instance.Profile.Settings.Steering.ControllersScale * 100f;
            _steeringSettings.ControllerScaleSlider.onValueChanged.AddListener(SteeringControllerScaleSliderOnValueChanged);
            _steeringSettings.ControllerPositionSlider.value = GameConfig.Instance.Profile.Settings.Steering.ControllersPosition * 100f;
            _steeringSettings.ControllerPositionSlider.onValueChanged.AddListener(SteeringControllerPositionSliderOnValueChanged);

            // TiltSteering and InvertControls store the index of the selected toggle, as the
            // graphics toggles do.
            for (int i = 0; i < _steeringSettings.TiltSteering.Length; i++)
            {
                _steeringSettings.TiltSteering[i].isOn = i == GameConfig.Instance.Profile.Settings.Steering.TiltSteering;
            }

            for (int i = 0; i < _steeringSettings.InvertControls.Length; i++)
            {
                _steeringSettings.InvertControls[i].isOn = i == GameConfig.Instance.Profile.Settings.Steering.InvertControls;
            }
            #endregion //  settings - steerings
        }

        /// <summary>
        /// Removes every listener that DoBeforeShow added; without this, each show/hide cycle would
        /// add one more copy of each slider handler.
        /// </summary>
        protected override void DoAfterHide()
        {
            base.DoAfterHide();

            SocialManager.AuthenticationFinished -= SocialManagerOnAuthenticationFinished;

            _audioSettings.AudioSoundSlider.onValueChanged.RemoveListener(AudioSoundSliderOnValueChanged);
            _audioSettings.AudioMusicSlider.onValueChanged.RemoveListener(AudioMusicSliderOnValueChanged);

            _steeringSettings.ControllerScaleSlider.onValueChanged.RemoveListener(SteeringControllerScaleSliderOnValueChanged);
            _steeringSettings.ControllerPositionSlider.onValueChanged.RemoveListener(SteeringControllerPositionSliderOnValueChanged);
        }





        /// <summary>
        /// Once authentication ends, the sign-in button is shown only if it failed, since the
        /// in-progress check no longer applies.
        /// </summary>
        private void SocialManagerOnAuthenticationFinished(object sender, EventArgs eventArgs)
        {
            _socialSignInButton.SetActive(!SocialManager.Instance.Authenticated);
        }

        public void SetLanguage(string code)
        {
            // The string is converted by Codes.GetCode before it reaches GameConfig; the raw
            // argument is not stored.
            GameConfig.Instance.SetLanguage(Codes.GetCode(code), true);
        }

        private void AudioSoundSliderOnValueChanged(float value)
        {
            // Converts the 0..100 slider value back to 0..1; 80 is stored as 0.8.
            GameConfig.Instance.Profile.Settings.Sound.Sound = value * 0.01f;

            AudioManager.SetAudioVolume(GameConfig.Instance.Profile.Settings.Sound.Sound);

            // Sends the raw slider value to bindings, while the getter reports the stored value
            // times 100; both give 80 in the example above.
            OnBindablePropertyChanged("Bind_AudioSound", value);

            if (AudioSoundVolumeChanged != null)
            {
                AudioSoundVolumeChanged.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Unlike the SFX handler, a music change raises no static event; it only updates the
        /// volume and the binding.
        /// </summary>
        private void AudioMusicSliderOnValueChanged(float value)
        {
            GameConfig.Instance.Profile.Settings.Sound.Music = value * 0.01f;

            AudioManager.SetMusicVolume(GameConfig.Instance.Profile.Settings.Sound.Music);

            OnBindablePropertyChanged("Bind_AudioMusic", value);
        }

        /// <summary>
        /// value must be a valid index into _staticCarsRefMats.
        /// </summary>
        public void SetStaticCarsQuality(int value)
        {
            //  ten beznadziejny sposób jest akceptowalny, bo to jest tak mało wykorzystywane że niech tam
            //  wykorzystujemy 3 instancje loda

            _staticCarsMat1.shader = _staticCarsRefMats[value].shader;
            // The shader is switched first so the property copy below matches the target shader's
            // layout.
            _staticCarsMat2.shader = _staticCarsRefMats[value].shader;
            _staticCarsMat3.shader = _staticCarsRefMats[value].shader;

            // Each target material keeps its own texture: the reference material's mainTexture is
            // set to the target's texture just before copying. The reference material is left
            // holding _staticCarsMat3's texture.
            _staticCarsRefMats[value].mainTexture = _staticCarsMat1.mainTexture;
            _staticCarsMat1.CopyPropertiesFromMaterial(_staticCarsRefMats[value]);
            _staticCarsRefMats[value].mainTexture = _staticCarsMat2.mainTexture;
            _staticCarsMat2.CopyPropertiesFromMaterial(_staticCarsRefMats[value]);
            _staticCarsRefMats[value].mainTexture = _staticCarsMat3.mainTexture;
            _staticCarsMat3.CopyPropertiesFromMaterial(_staticCarsRefMats[value]);

            // Saved as a byte, so only values 0..255 keep their meaning.
            GameConfig.Instance.Profile.Settings.Graphics.StaticCarsQuality = (byte)value;
        }

        /// <summary>
        /// Stores the choice and notifies listeners; this window does not rebuild any car itself.
        /// </summary>
        public void SetPlayersCarsQuality(int value)
        {
            GameConfig.Instance.Profile.Settings.Graphics.PlayersCarQuality = (byte)value;

            if (PlayersCarQualityChanged != null)
            {
                PlayersCarQualityChanged.Invoke(this, new EventArgs());
            }
        }

        public void SetTireMarksEnabled(int value)
        {
            GameConfig.Instance.Profile.Settings.Graphics.TireMarksEnabled = (byte)value;

            if (TireMarksEnabledChanged != null)
            {
                TireMarksEnabledChanged.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Saves the scale and applies it to the native size, truncating; 0.85 on 1280x720 gives
        /// 1088x612, in full screen.
        /// </summary>
        public void SetResolution(float value)
        {
            GameConfig.Instance.Profile.Settings.Graphics.Resolution = value;

            // The full-screen flag is always true here.
            Screen.SetResolution((int)(_nativeX * value), (int)(_nativeY * value), true);
        }

        /// <summary>
        /// Slider 50 is stored as 0.5, bound listeners are updated, and steering listeners are
        /// notified.
        /// </summary>
        private void SteeringControllerScaleSliderOnValueChanged(float value)
        {
            GameConfig.Instance.Profile.Settings.Steering.ControllersScale = value * 0.01f;
            OnBindablePropertyChanged("Bind_ControllerScale", value);

            if (SteeringSettingsChanged != null)
            {
                SteeringSettingsChanged();
            }
        }

        private void SteeringControllerPositionSliderOnValueChanged(float value)
        {
            GameConfig.Instance.Profile.Settings.Steering.ControllersPosition = value * 0.01f;
            OnBindablePropertyChanged("Bind_ControllerPosition", value);

            if (SteeringSettingsChanged != null)
            {
                SteeringSettingsChanged();
            }
        }

        /// <summary>
        /// The byte index of the selected toggle: DoBeforeShow turns on toggle value, so 1 selects
        /// the second toggle.
        /// </summary>
        public void SetTiltSteeringEnabled(int value)
        {
            GameConfig.Instance.Profile.Settings.Steering.TiltSteering = (byte)value;

            if (VisualSteeringSettingsChanged != null)
            {
                VisualSteeringSettingsChanged.Invoke(this, new EventArgs());
            }
        }

        public void SetInvertControlsEnabled(int value)
        {
            GameConfig.Instance.Profile.Settings.Steering.InvertControls = (byte)value;

            if (VisualSteeringSettingsChanged != null)
            {
                VisualSteeringSettingsChanged.Invoke(this, new EventArgs());
            }
        }

        public void PlayButtonClick()
        {
            AudioManager.PlayButtonClick();
        }

        #region DEV methods
        /// <summary>
        /// The remaining members are debug actions hooked to buttons; each forwards to a manager
        /// call.
        /// </summary>
        public void DevReset()
        {
            GameConfig.Instance.DevResetProfile();
        }

        public void DevHeyZap()
        {
        }

        /// <summary>
        /// Passes a null callback and the Currency zone, so nothing is done with the video's result
        /// here.
        /// </summary>
        public void DevAdsVideo()
        {
            AdsManager.Instance.ShowRewardedVideo(null, AdsManager.VideoZoneType.Currency);
        }

        public void DevAdsFullscreen()
        {
            AdsManager.Instance.ShowFullscreen(null);
        }

        public void DevAdsBannerShow()
        {
            AdsManager.Instance.ShowBanner((b) => { });
        }

        public void DevAdsBannerHide()
        {
            AdsManager.Instance.HideBanner();
        }

        public void DevTestAchi()
        {
            AchievementsManager.DevTestNotifications();
        }

        public void DevClearCache()
        {
            GameConfig.Instance.ClearCachedServerData();
        }

        public void DevTestRateGame()
        {
            Application.OpenURL("itms-apps://itunes.apple.com/app/idYOUR_APP_ID");
        }
        #endregion //  DEV methods

    }

    /// <summary>
    /// Holds one language toggle per supported code; Refresh leaves exactly one of them on.
    /// </summary>
    [Serializable]
    public class SettingsLanguages
    {
        public Toggle English;
        public Toggle German;
        public Toggle French;
        public Toggle Polish;
        public Toggle Italian;
        public Toggle Spanish;
        public Toggle PortugueseBr;
        public Toggle Japanese;
        public Toggle Korean;
        public Toggle Russian;
        public Toggle Turkish;
        public Toggle ChineseTr;
        public Toggle Hindi;

        /// <summary>
        /// Code-to-toggle map, built on the first Refresh and reused afterwards.
        /// </summary>
        private Dictionary<string, Toggle> _buttons;

        /// <summary>
        /// Clears every toggle, then turns on the one for activeCode. A code that is not in the map
        /// throws KeyNotFoundException after all toggles are already off.
        /// </summary>
        public void Refresh(string activeCode)
        {
            // Built lazily because the serialized Toggle fields are filled in by Unity after
            // construction.
            if (_buttons == null)
            {
                _buttons = new Dictionary<string, Toggle>();
                _buttons.Add("en-US", English);
                _buttons.Add("de-DE", German);
                _buttons.Add("fr-FR", French);
                _buttons.Add("pl-PL", Polish);
                _buttons.Add("it-IT", Italian);
                _buttons.Add("es-ES", Spanish);
                _buttons.Add("pt-BR", PortugueseBr);
                _buttons.Add("ja-JP", Japanese);
                _buttons.Add("ko-KR", Korean);
                _buttons.Add("ru-RU", Russian);
                _buttons.Add("tr-TR", Turkish);
                _buttons.Add("zh-HK", ChineseTr);
                _buttons.Add("hi-IN", Hindi);
            }

            foreach (KeyValuePair<string, Toggle> pair in _buttons)
            {
                pair.Value.isOn = false;
            }

            _buttons[activeCode].isOn = true;
        }
    }

    /// <summary>
    /// Serialized group of the steering controls; each toggle array is indexed by the stored byte
    /// value.
    /// </summary>
    [Serializable]
    public class SettingsSteering
    {
        public Slider ControllerScaleSlider;
        public Slider ControllerPositionSlider;
        public Toggle[] TiltSteering;
        public Toggle[] InvertControls;
    }

    /// <summary>
    /// Serialized pair of volume sliders, both working on a 0..100 scale.
    /// </summary>
    [Serializable]
    public class SettingsAudio
    {
        public Slider AudioSoundSlider;
        public Slider AudioMusicSlider;
    }
}
