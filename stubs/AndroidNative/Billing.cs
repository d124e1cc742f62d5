// Stand-in for Stan's Assets Android Native in-app billing. There is no store here: every
// purchase answers UNPAID, unless a test (and only a test) calls the internal PayNext first.
using System;
using System.Collections.Generic;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Skatelander.Tests")]

public class AndroidInAppPurchaseManager : SA_Singleton<AndroidInAppPurchaseManager>
{
    public static event Action<BillingResult> ActionProductPurchased;
    public static event Action<BillingResult> ActionProductConsumed;

    readonly List<string> products = new List<string>();
    readonly HashSet<string> paidNext = new HashSet<string>();
    readonly AndroidInventory _inventory = new AndroidInventory();

    public AndroidInventory inventory { get { return _inventory; } }

    public void addProduct(string SKU) { if (!products.Contains(SKU)) products.Add(SKU); }

    // Fills the inventory with the products added so far (no prices from a store).
    public void loadStore()
    {
        foreach (string sku in products) _inventory.products[sku] = new GoogleProductTemplate(sku);
    }

    public void purchase(string SKU)
    {
        BillingResult r = paidNext.Remove(SKU)
            ? new BillingResult(0, "OK", new GooglePurchaseTemplate(SKU))
            : new BillingResult(3, "unpaid: no store here", null);
        if (ActionProductPurchased != null) ActionProductPurchased(r);
    }

    public void consume(string SKU)
    {
        if (ActionProductConsumed != null) ActionProductConsumed(new BillingResult(0, "OK", new GooglePurchaseTemplate(SKU)));
    }

    // Tests only: the next purchase of that SKU succeeds, once.
    internal void PayNext(string SKU) { paidNext.Add(SKU); }
}

public class AndroidInventory
{
    internal readonly Dictionary<string, GoogleProductTemplate> products = new Dictionary<string, GoogleProductTemplate>();

    // The loaded product, or null for one the store was not loaded with.
    public GoogleProductTemplate GetProductDetails(string SKU)
    {
        GoogleProductTemplate p;
        return SKU != null && products.TryGetValue(SKU, out p) ? p : null;
    }
}

public class GoogleProductTemplate
{
    internal GoogleProductTemplate(string sku) { SKU = sku; }

    public string SKU { get; private set; }
    public float price { get { return 0f; } }
    public float Price { get { return 0f; } }
    public string priceCurrencyCode { get { return string.Empty; } }
}

public class GooglePurchaseTemplate
{
    internal GooglePurchaseTemplate(string sku) { SKU = sku; }

    public string SKU { get; private set; }
}

public class BillingResult
{
    internal BillingResult(int response, string message, GooglePurchaseTemplate purchase)
    {
        this.response = response; this.message = message; this.purchase = purchase;
    }

    public int response { get; private set; }
    public string message { get; private set; }
    public GooglePurchaseTemplate purchase { get; private set; }
    public bool isSuccess { get { return response == 0; } }
    public bool isFailure { get { return !isSuccess; } }
}
