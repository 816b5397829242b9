/*
 * Close button that plays the click sound and sends a CloseButton back press to UisManager before
 * the base click runs the onClick listeners.
 */
using CarParkingGame.Game;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace CarParkingGame.UiSolution.Components
{
    public class UisCloseButton : Button
    {
        public override void OnPointerClick(PointerEventData eventData)
        {
            AudioManager.PlayButtonClick();
            UisManager.OnBack(BackPressType.CloseButton);
            base.OnPointerClick(eventData);
        }
    }
}
