namespace RunTheShadow_Episode2.welvizo.Network
{
    using System;

    /// <summary>
    /// IAPHONE.
    /// </summary>
    public class IAPHONE
    {
        /// <summary>
        /// ChapterMenu reads this to decide whether to hide its buy-game button.
        /// </summary>
        public bool StoreEnabled = true;

        private static IAPHONE _instance;

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>The instance.</value>
        public static IAPHONE Instance
        {
            get
            {
                // Created lazily on first access, and the same object is returned afterwards.
                if (_instance == null)
                {
                    _instance = new IAPHONE();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Initialize this instance.
        /// </summary>
        public void Initialize()
        {
            Stubs.Store.Connect();
        }

        /// <summary>
        /// Loads the product listings.
        /// </summary>
        public void LoadProductListings(Action action)
        {
            action();
        }

        /// <summary>
        /// Purchases the product.
        /// </summary>
        /// <param name="result">Result.</param>
        public void PurchaseProduct(string productId, Action<bool> result)
        {
            Stubs.Store.Purchase(productId, result);
        }

        /// <summary>
        /// Determines whether this instance is product enabled.
        /// </summary>
        /// <returns><c>true</c> if this instance is product enabled; otherwise, <c>false</c>.</returns>
        /// <param name="name">Name.</param>
        public bool IsProductEnabled(string name)
        {
            // Returns true for every name, so every product is reported as enabled.
            return true;
        }
    }
}
