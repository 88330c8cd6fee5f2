// Stand-in of the StoreKit in-app store (stubs/): there is no store, so it answers unpaid unless a test sets answerPaid.
using System;
using System.Collections.Generic;

public class StoreKitProduct
{
    public string productIdentifier;
    public string title;
    public string description;
    public string price;
    public string currencySymbol;
    public string currencyCode;
    public string formattedPrice;
}

public class StoreKitTransaction
{
    public string productIdentifier;
    public int quantity;
}

public static class StoreKitManager
{
    public static event Action<List<StoreKitProduct>> productListReceivedEvent;
    public static event Action<string> productListRequestFailedEvent;
    public static event Action<StoreKitTransaction> purchaseSuccessfulEvent;
    public static event Action<string> purchaseFailedEvent;
    public static event Action<string> purchaseCancelledEvent;
    public static event Action restoreTransactionsFinishedEvent;
    public static event Action<string> restoreTransactionsFailedEvent;

    internal static void ProductListReceived(List<StoreKitProduct> products)
    {
        if (productListReceivedEvent != null) productListReceivedEvent(products);
    }

    internal static void PurchaseSuccessful(StoreKitTransaction transaction)
    {
        if (purchaseSuccessfulEvent != null) purchaseSuccessfulEvent(transaction);
    }

    internal static void PurchaseFailed(string error)
    {
        if (purchaseFailedEvent != null) purchaseFailedEvent(error);
    }

    internal static void RestoreFinished()
    {
        if (restoreTransactionsFinishedEvent != null) restoreTransactionsFinishedEvent();
    }

    internal static void RestoreFailed(string error)
    {
        if (restoreTransactionsFailedEvent != null) restoreTransactionsFailedEvent(error);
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
            products.Add(new StoreKitProduct
            {
                productIdentifier = id, title = id, description = id, price = "0.99",
                currencySymbol = "$", currencyCode = "USD", formattedPrice = "$0.99"
            });
        }
        StoreKitManager.ProductListReceived(products);
    }

    public static void purchaseProduct(string productIdentifier, int quantity)
    {
        if (!answerPaid)
        {
            StoreKitManager.PurchaseFailed("unpaid");
            return;
        }
        StoreKitManager.PurchaseSuccessful(new StoreKitTransaction { productIdentifier = productIdentifier, quantity = quantity });
    }

    public static void restoreCompletedTransactions()
    {
        if (!answerPaid)
        {
            StoreKitManager.RestoreFailed("unpaid");
            return;
        }
        StoreKitManager.RestoreFinished();
    }
}
