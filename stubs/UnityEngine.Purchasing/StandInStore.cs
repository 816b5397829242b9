// Stand-in for the app store behind Unity IAP: it offers every product the game configured at a default
// price and answers each purchase unpaid, unless a test has set it to pay.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public class StandInStore : IStoreController, IExtensionProvider, IAppleExtensions
    {
        private const decimal DefaultPrice = 0.99m;
        private const string DefaultPriceString = "$0.99";

        /// <summary>
        /// Test hook, set only by a test's own call (never by the game or the host): purchases are paid and
        /// reach the listener's ProcessPurchase with a receipt.
        /// </summary>
        public static bool PayPurchases;

        private readonly IStoreListener _listener;

        internal StandInStore(IStoreListener listener, IEnumerable<ProductDefinition> definitions)
        {
            _listener = listener;
            products = new ProductCollection(definitions
                .Select(d => new Product(d, new ProductMetadata(DefaultPriceString, DefaultPrice)))
                .ToArray());
        }

        public ProductCollection products { get; }

        /// <summary>
        /// Unpaid, the purchase fails as cancelled by the user; paid, it is handed to ProcessPurchase.
        /// </summary>
        public void InitiatePurchase(Product product)
        {
            if (!PayPurchases)
            {
                _listener.OnPurchaseFailed(product, PurchaseFailureReason.UserCancelled);
                return;
            }

            product.receipt = string.Format("{{\"Store\":\"{0}\",\"TransactionID\":\"{1}\",\"Payload\":\"\"}}",
                GooglePlay.Name, Guid.NewGuid());
            _listener.ProcessPurchase(new PurchaseEventArgs(product));
        }

        public T GetExtension<T>()
        {
            return (T)(object)this;
        }

        /// <summary>
        /// Nothing was bought before: the restore succeeds with nothing to hand back.
        /// </summary>
        public void RestoreTransactions(Action<bool> callback)
        {
            callback(true);
        }
    }
}
