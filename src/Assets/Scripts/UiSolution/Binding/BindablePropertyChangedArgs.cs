/*
 * Event data carrying the name and new value of a changed bindable property; both are set only
 * through the constructor.
 */
using System;
using UnityEngine;

namespace CarParkingGame.UiSolution.Binding
{
    public class BindablePropertyChangedArgs : EventArgs
    {
        public BindablePropertyChangedArgs(string propertyName, object propertyValue)
        {
            PropertyName = propertyName;
            PropertyValue = propertyValue;
        }

        public string PropertyName { get; private set; }
        public object PropertyValue { get; private set; }
    }
}
