// Billing stand-in for Unity IAP's purchase button (IAPButton), which the editor wires to the game's
// purchase handlers. It answers unpaid: a click reports its product's purchase as failed through
// onPurchaseFailed and never calls onPurchaseComplete.
using System;

namespace UnityEngine.Purchasing
{
    public class IAPButton : MonoBehaviour
    {
        public string productId;
        public Action<Product> onPurchaseComplete;
        public Action<Product, PurchaseFailureReason> onPurchaseFailed;

        void OnClick()
        {
            Debug.Log("IAPButton: no store here, " + productId + " is not sold");
            if (onPurchaseFailed != null)
                onPurchaseFailed(new Product(new ProductDefinition(productId)), PurchaseFailureReason.PurchasingUnavailable);
        }
    }
}
