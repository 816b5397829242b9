/*
 * Base component for objects whose properties are bound to text. GetPropertyValue finds a public
 * property by name through reflection and returns its value. It returns null when the property is
 * missing or the lookup or getter throws, and logs the exception in debug builds only.
 * OnBindablePropertyChanged raises BindablePropertyChanged with the name and value, but only when
 * there are subscribers.
 */
using System;
using UnityEngine;

namespace CarParkingGame.UiSolution.Binding
{
    public class BindableModel : MonoBehaviour
    {
        public event EventHandler<BindablePropertyChangedArgs> BindablePropertyChanged;

        public void OnBindablePropertyChanged(string propertyName, object propertyValue)
        {
            if (BindablePropertyChanged == null)
                return;
            BindablePropertyChanged(this, new BindablePropertyChangedArgs(propertyName, propertyValue));
        }

        public virtual object GetPropertyValue(string propertyName)
        {
            try
            {
                var descriptorProperty = GetType().GetProperty(propertyName);
                if (descriptorProperty != null)
                {
                    return descriptorProperty.GetValue(this, null);
                }
            }
            catch (Exception e)
            {
                if (Debug.isDebugBuild)
                    Debug.LogException(e);
            }
            return null;
        }
    }
}
