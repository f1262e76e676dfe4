/*
 * Holds the store's product list and buys by index: BuyProduct asks BillingStore for items[index]
 * and raises onItemPurchased with the item and index only when the purchase comes back paid,
 * otherwise logging the refusal.
 */
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// The store's products (scene 0); a paid purchase raises onItemPurchased.
/// </summary>
public class Purchaser : MonoBehaviour
{
    public static Purchaser instance = null;
    public IAPItem[] items;
    public event System.Action<IAPItem, int> onItemPurchased;

    void Awake()
    {
        instance = this;
    }

    public void BuyProduct(int index)
    {
        IAPItem item = items[index];
        if (BillingStore.Purchase(item.id))
        {
            onItemPurchased(item, index);
        }
        else
        {
            Debug.Log("Purchase of " + item.id + " refused");
        }
    }
}
