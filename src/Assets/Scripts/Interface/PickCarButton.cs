/*
 * Scroll-picker button for one car: it shows the car's thumbnail, reports clicks with its Id and
 * anchored position to CarPickerWidget, and while enabled marks itself bought when a car purchase
 * with its Id is announced.
 */
using CarParkingGame.UiSolution.Interface;
using UnityEngine;


namespace CarParkingGame.Interface
{
    public class PickCarButton : AbstractScrollPickerButton
    {
        private void OnEnable ()
        {
            CarPurchaseWidget.PurchaseCar += PurchaseCar;
        }

        private void OnDisable()
        {
            CarPurchaseWidget.PurchaseCar -= PurchaseCar;
        }

        public override void Initialize(int id, RectTransform parent, bool bought)
        {
            base.Initialize(id, parent, bought);

            // The thumbnail is loaded after base initialization, from a path such as
            // "CarThumbnails/CarThumb_3" for id 3.
            Image.sprite = Resources.Load<Sprite>("CarThumbnails/CarThumb_" + id);
        }

        protected override void OnClick()
        {
            UisManager.Get<CarPickerWidget>().ButtonClickCallback(Id, RectTransform.anchoredPosition);
        }

        private void PurchaseCar(int id)
        {
            if (Id == id)
            {
                RefreshBought(true);
            }
        }
    }
}
