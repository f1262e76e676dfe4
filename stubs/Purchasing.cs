// Stand-in for the app store's billing service. Every purchase comes back unpaid; only a test's own
// code may set pays, and EngineRunner.Reset clears it again. No start, setting or command sets it.
using System;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }

    public static class BillingStore
    {
        public static bool pays;

        /// <summary>Asks the store for a product; true only when it has been paid for.</summary>
        public static bool Purchase(string productId)
        {
            Console.WriteLine("Store: purchase of " + productId + (pays ? " paid" : " not paid"));
            return pays;
        }
    }
}
