/*
 * Writes a TextMeshProUGUI text from a localized string, from bound model values, or from both. In
 * play mode, OnEnable subscribes to each distinct model's property event and to
 * Localizer.LanguageChanged; either event only sets a refresh flag. LateUpdate then rebuilds the
 * text at most once per frame. It passes the whole _bindings array to string.Format, so each {n}
 * placeholder is filled by entry n's ToString. A quantity binding index picks the translation from
 * that entry's value instead of using the cached translation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Localization;
using TMPro;
using UnityEngine;

namespace CarParkingGame.UiSolution.Components
{
    public class TextBinder : MonoBehaviour
    {
        [SerializeField] private bool _isLocalizable;
        [SerializeField] private string _code;

        [SerializeField] private bool _isBindable;
        [SerializeField, Multiline] private string _format;
        [SerializeField] private BindableEntry[] _bindings;

        // used for quantity based translation
        [SerializeField] private int _quantityBindingIndex = -1;

        private bool _refresh;
        private string _localizerCachedValue;
        private TextMeshProUGUI _textControl;

        /// <summary>
        /// Changes the key and reruns the language handler, so the cached translation and the
        /// refresh flag update without waiting for a language change.
        /// </summary>
        public void SetTranslationCode(string code)
        {
            _code = code;
            LocalizerOnLanguageChanged();
        }

        private void OnEnable()
        {
            if (!Application.isPlaying)
                return;

            // The same checks open OnDisable, so every subscription made here is removed there.
            if (!_isBindable && !_isLocalizable)
                return;

            if (_textControl == null)
                _textControl = GetComponent<TextMeshProUGUI>();
            if (_isBindable)
            {
                foreach (var bindableModel in GetDistinctModels())
                {
                    bindableModel.BindablePropertyChanged += BindableModelOnBindablePropertyChanged;
                }
            }

            if (_isLocalizable)
                LocalizerOnLanguageChanged();
            // The language event is subscribed even when only binding is on; the handler then just
            // requests a refresh.
            Localizer.LanguageChanged += LocalizerOnLanguageChanged;
            _refresh = true;
        }

        private void OnDisable()
        {
            if (!Application.isPlaying)
                return;

            if (!_isBindable && !_isLocalizable)
                return;
            if (_isBindable)
            {
                foreach (var bindableModel in GetDistinctModels())
                {
                    bindableModel.BindablePropertyChanged -= BindableModelOnBindablePropertyChanged;
                }
            }
            Localizer.LanguageChanged -= LocalizerOnLanguageChanged;
        }

        private void LateUpdate()
        {
            if (!_refresh)
                return;

            if (!_isBindable && !_isLocalizable)
            {
                _refresh = false;
                return;
            }

            if (_isBindable && _isLocalizable)
            {
                // With a quantity index, the format is translated on every refresh from that
                // entry's current value; for example, index 0 passes _bindings[0].GetValue() to
                // Localizer.Translate.
                var translatedFormat = _quantityBindingIndex > -1 ? Localizer.Translate(_code, _bindings[_quantityBindingIndex].GetValue()) : _localizerCachedValue;
                // Placeholders resolve to entries by position; for example, a format "{0}/{1}"
                // with entries worth 3 and 10 gives "3/10".
                _textControl.text = string.Format(GameConfig.CurrentCulture, translatedFormat, _bindings);
            }
            else if (_isBindable)
            {
                _textControl.text = string.Format(GameConfig.CurrentCulture, _format, _bindings);
            }
            else if (_isLocalizable)
            {
                // The cached translation still goes through string.Format, so any literal braces
                // in it must be doubled.
                _textControl.text = string.Format(GameConfig.CurrentCulture, _localizerCachedValue, _bindings);
            }
            _refresh = false;
        }

        private void BindableModelOnBindablePropertyChanged(object sender, BindablePropertyChangedArgs bindablePropertyChangedArgs)
        {
            // Only the first entry with a matching property name is updated, whichever model sent
            // the event; if no entry matches, no refresh is requested.
            foreach (var bindableEntry in _bindings)
            {
                if (bindableEntry.PropertyName == bindablePropertyChangedArgs.PropertyName)
                {
                    // The stored value is not what gets displayed, because BindableEntry.ToString
                    // reads the model again; this step mainly triggers the rebuild.
                    bindableEntry.PropertyValue = bindablePropertyChangedArgs.PropertyValue;
                    _refresh = true;
                    break;
                }
            }
        }

        private void LocalizerOnLanguageChanged()
        {
            // With a quantity index nothing is cached, since LateUpdate translates on each
            // refresh.
            if (_isLocalizable && _quantityBindingIndex == -1)
                _localizerCachedValue = Localizer.Translate(_code);
            _refresh = true;
        }

        private IEnumerable<BindableModel> GetDistinctModels()
        {
            // Each model is listed once even if several entries share it, so the handler is
            // attached only once per model.
            var models = new List<BindableModel>();
            foreach (var entry in _bindings)
            {
                if (!models.Contains(entry.Model))
                    models.Add(entry.Model);
            }
            return models;
        }
    }
}
