// Stand-in for Prime31's Google Play billing plug-in. It answers unpaid: billing is supported, the
// inventory holds no purchases and no product details, and every purchase fails. A reply that carries
// a purchase or a price comes only from a test's own call to GoogleIABManager.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31;

public class GooglePurchase
{
    public string productId;
}

public class GoogleSkuInfo
{
    public string productId;
    public string price;
}

public static class GoogleIAB
{
    public static void init(string publicKey) => GoogleIABManager.billingSupported();

    public static void queryInventory(string[] skus)
    {
        Debug.Log("GoogleIAB.queryInventory " + string.Join(",", skus));
        GoogleIABManager.queryInventorySucceeded(new List<GooglePurchase>(), new List<GoogleSkuInfo>());
    }

    public static void purchaseProduct(string sku)
    {
        Debug.Log("GoogleIAB.purchaseProduct " + sku);
        GoogleIABManager.purchaseFailed("unpaid", 1);
    }
}

public static class GoogleIABManager
{
    public static event Action<string> billingNotSupportedEvent;
    public static event Action billingSupportedEvent;
    public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
    public static event Action<string> queryInventoryFailedEvent;
    public static event Action<GooglePurchase> purchaseSucceededEvent;
    public static event Action<string, int> purchaseFailedEvent;

    internal static void billingSupported() => billingSupportedEvent?.Invoke();

    public static void queryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) =>
        queryInventorySucceededEvent?.Invoke(purchases, skus);

    public static void purchaseSucceeded(GooglePurchase purchase) => purchaseSucceededEvent?.Invoke(purchase);

    internal static void purchaseFailed(string error, int response) => purchaseFailedEvent?.Invoke(error, response);
}
