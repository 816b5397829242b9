/*
 * Scroll-picker button for one custom paint color: a click hands its Id and anchored position to
 * CustomColorsWidget, and while enabled it listens for customization purchases so that a Color
 * purchase with its own Id marks it bought.
 */
using CarParkingGame.UiSolution.Interface;


namespace CarParkingGame.Interface
{
    public class CustomColorButton : AbstractScrollPickerButton
    {
        private void OnEnable ()
        {
            CustomPurchaseWidget.PurchaseCustomization += PurchaseCustomization;
        }

        /// <summary>
        /// Unsubscribing here pairs with OnEnable, so a disabled button stays off the static event
        /// and is not marked bought while hidden.
        /// </summary>
        private void OnDisable()
        {
            CustomPurchaseWidget.PurchaseCustomization -= PurchaseCustomization;
        }

        protected override void OnClick()
        {
            UisManager.Get<CustomColorsWidget>().ButtonClickCallback(Id, RectTransform.anchoredPosition);
        }

        private void PurchaseCustomization(CustomPurchaseWidget.PurchaseType purchaseType, int i)
        {
            if (purchaseType == CustomPurchaseWidget.PurchaseType.Color && Id == i)
            {
                RefreshBought(true);
            }
        }
    }
}
