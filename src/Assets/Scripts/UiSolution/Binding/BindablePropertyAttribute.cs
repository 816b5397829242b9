/*
 * Marker attribute with no members, placed on properties exposed for binding.
 */
using System;
using UnityEngine;

namespace CarParkingGame.UiSolution.Binding
{
    public class BindablePropertyAttribute : Attribute
    {
        
    }
}
