/*
 * Scroll-picker button for one window tint option: a click hands its Id and anchored position to
 * CustomWindowsWidget, and a Windows purchase with its own Id, received while enabled, marks it
 * bought.
 */
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.UI;


namespace CarParkingGame.Interface
{
    public class CustomWindowButton : AbstractScrollPickerButton
    {
        private void OnEnable ()
        {
            CustomPurchaseWidget.PurchaseCustomization += PurchaseCustomization;
        }

        private void OnDisable()
        {
            CustomPurchaseWidget.PurchaseCustomization -= PurchaseCustomization;
        }

        /// <summary>
        /// Only the RGB of the tint is kept and alpha is forced to 1, so a translucent tint such as
        /// (0.2, 0.2, 0.2, 0.4) still draws an opaque swatch.
        /// </summary>
        public override void SetImageColor(Color color)
        {
            Image.color = new Color(color.r, color.g, color.b, 1.0f);
        }

        protected override void OnClick()
        {
            UisManager.Get<CustomWindowsWidget>().ButtonClickCallback(Id, RectTransform.anchoredPosition);
        }

        private void PurchaseCustomization(CustomPurchaseWidget.PurchaseType purchaseType, int i)
        {
            if (purchaseType == CustomPurchaseWidget.PurchaseType.Windows && Id == i)
            {
                RefreshBought(true);
            }
        }
    }
}
