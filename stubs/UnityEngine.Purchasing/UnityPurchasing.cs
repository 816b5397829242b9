// Stand-in for Unity IAP's set-up (UnityEngine.Purchasing): the store module, the products the game configures
// and UnityPurchasing.Initialize, which connects the game to the stand-in store.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public interface IPurchasingModule
    {
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        private static readonly StandardPurchasingModule _instance = new StandardPurchasingModule();

        public static StandardPurchasingModule Instance()
        {
            return _instance;
        }
    }

    public class GooglePlay
    {
        public const string Name = "GooglePlay";
    }

    public enum ProductType
    {
        Consumable
    }

    /// <summary>
    /// A product's id in each store (store name to id).
    /// </summary>
    public class IDs : IEnumerable<KeyValuePair<string, string>>
    {
        private readonly Dictionary<string, string> _ids = new Dictionary<string, string>();

        public void Add(string id, params string[] stores)
        {
            foreach (var store in stores)
            {
                _ids[store] = id;
            }
        }

        internal string SpecificIDForStore(string store, string defaultValue)
        {
            string id;
            return _ids.TryGetValue(store, out id) ? id : defaultValue;
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            return _ids.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> Products = new List<ProductDefinition>();

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            return new ConfigurationBuilder();
        }

        /// <summary>
        /// The product's store-specific id is its Google Play id (the player runs on Android), else its id.
        /// </summary>
        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            Products.Add(new ProductDefinition(id, storeIDs.SpecificIDForStore(GooglePlay.Name, id)));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        /// <summary>
        /// Connects to the store, which offers every configured product: the listener's OnInitialized.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var store = new StandInStore(listener, builder.Products);
            listener.OnInitialized(store, store);
        }
    }
}
