using UnityEngine.Purchasing;

/// <summary>
/// One store product: coins worth value for a consumable, remove ads for a non-consumable.
/// </summary>
[System.Serializable]
public class IAPItem
{
    public string id;
    public ProductType productType;
    public int value;
}
