// Stand-in for Unity IAP's receipt validation (UnityEngine.Purchasing.Security) and the key data its
// obfuscator generates into a project: no key data is made, so every receipt is refused.
using System;

namespace UnityEngine.Purchasing.Security
{
    public interface IPurchaseReceipt
    {
        string productID { get; }

        DateTime purchaseDate { get; }

        string transactionID { get; }
    }

    public enum GooglePurchaseState
    {
        Purchased,
        Cancelled,
        Refunded
    }

    public class GooglePlayReceipt : IPurchaseReceipt
    {
        public string productID { get; }

        public DateTime purchaseDate { get; }

        public string transactionID { get; }

        public GooglePurchaseState purchaseState { get; }
    }

    public class AppleInAppPurchaseReceipt : IPurchaseReceipt
    {
        public string productID { get; }

        public DateTime purchaseDate { get; }

        public string transactionID { get; }

        public string originalTransactionIdentifier { get; }

        public int quantity { get; }

        public DateTime subscriptionExpirationDate { get; }

        public DateTime cancellationDate { get; }
    }

    public class IAPSecurityException : Exception
    {
        public IAPSecurityException(string message) : base(message)
        {
        }
    }

    public class CrossPlatformValidator
    {
        private readonly string _appBundleId;

        public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId)
        {
            _appBundleId = appBundleId;
        }

        /// <summary>
        /// Refuses every receipt: there is no key to check its signature against.
        /// </summary>
        public IPurchaseReceipt[] Validate(string unityIAPReceipt)
        {
            throw new IAPSecurityException("Receipt for " + _appBundleId + " refused: no key data to check its signature.");
        }
    }

    public class GooglePlayTangle
    {
        public static byte[] Data()
        {
            return new byte[0];
        }
    }

    public class AppleTangle
    {
        public static byte[] Data()
        {
            return new byte[0];
        }
    }
}
