// Stand-in of the StoreKit in-app store (stubs/): there is no store, so it answers unpaid unless a test sets answerPaid.
using System;
using System.Collections.Generic;

public class StoreKitProduct
{
    public string productIdentifier;
}

public class StoreKitTransaction
{
    public string productIdentifier;
}

public static class StoreKitManager
{
    public static event Action<List<StoreKitProduct>> productListReceivedEvent;
    public static event Action<StoreKitTransaction> purchaseSuccessfulEvent;

    internal static void ProductListReceived(List<StoreKitProduct> products)
    {
        if (productListReceivedEvent != null) productListReceivedEvent(products);
    }

    internal static void PurchaseSuccessful(StoreKitTransaction transaction)
    {
        if (purchaseSuccessfulEvent != null) purchaseSuccessfulEvent(transaction);
    }
}

public static class StoreKitBinding
{
    // Test hook only: the game never sets it, so the stand-in always answers unpaid.
    public static bool answerPaid;

    public static bool canMakePayments()
    {
        return true;
    }

    public static void requestProductData(string[] productIdentifiers)
    {
        List<StoreKitProduct> products = new List<StoreKitProduct>();
        foreach (string id in productIdentifiers ?? new string[0])
        {
            products.Add(new StoreKitProduct { productIdentifier = id });
        }
        StoreKitManager.ProductListReceived(products);
    }

    // unpaid: the purchase fails and nothing is sent
    public static void purchaseProduct(string productIdentifier, int quantity)
    {
        if (answerPaid)
        {
            StoreKitManager.PurchaseSuccessful(new StoreKitTransaction { productIdentifier = productIdentifier });
        }
    }
}
