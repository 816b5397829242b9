/*
 * Defines one store bundle as a Unity asset: its pack type, the store code it is sold under, a
 * discount percentage, and the currency amounts and car id it grants.
 */
using UnityEngine;

namespace CarParkingGame.Game.Configuration
{
    [CreateAssetMenu(menuName = "Norsatia/Config/Starter Pack", fileName = "SP_name")]
    public class CfgStarterPack : ScriptableObject
    {
        public enum StarterPackType
        {
            Basic,
            TestedCar
        }

        [Header("Info")]
        public StarterPackType Type;
        public StoreManager.IapCodes IapCode;
        public int DiscountPercent;

        [Header("Content")]
        public int Currency1;
        public int Currency2;
        public int CarId;
    }
}
