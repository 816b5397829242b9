/*
 * Serializable layout record for one starter pack: the holder to activate, its type, smooth-move
 * data, and the RectTransform size, anchors, pivot and position that StarterPackWidget applies.
 */
using System;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;

namespace CarParkingGame.Interface
{
    [Serializable]
    public class StarterPackData
    {
        public GameObject Holder;
        public StarterPackWidget.StarterPackType Type;

        public SmoothMoveData SmoothMove;

        public Vector2 Position;
        public Vector2 Size;
        public Vector2 AnchorMin;
        public Vector2 AnchorMax;
        public Vector2 Pivot;
    }
}
