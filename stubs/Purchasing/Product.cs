// Stand-in for Unity IAP's product types; only the shapes the scripts name. Nothing is ever sold.
namespace UnityEngine.Purchasing
{
    public class ProductDefinition
    {
        public ProductDefinition(string id)
        {
            this.id = id;
        }

        public string id { get; private set; }
    }

    public class Product
    {
        public Product(ProductDefinition definition)
        {
            this.definition = definition;
        }

        public ProductDefinition definition { get; private set; }
    }

    // The one reason the purchase button stand-in gives: there is no store here.
    public enum PurchaseFailureReason
    {
        PurchasingUnavailable
    }
}
