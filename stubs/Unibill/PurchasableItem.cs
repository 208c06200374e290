// Stand-in for Unibill's PurchasableItem: one product from the product list. Global namespace, because
// some scripts name it without "using Unibill;".
using Unibill;

public class PurchasableItem
{
    public PurchasableItem(string id, string name, PurchaseType purchaseType)
    {
        Id = id;
        this.name = name;
        PurchaseType = purchaseType;
    }

    public string Id { get; private set; }
    public string name { get; private set; }
    public PurchaseType PurchaseType { get; private set; }

    // Nothing is ever bought here, so there is never a receipt.
    public string receipt
    {
        get { return null; }
    }
}
