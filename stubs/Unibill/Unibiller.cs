// Stand-in for the Unibill billing plugin: reads the product list from Resources and answers unpaid.
// Every purchase fails, purchase counts are 0 and nothing is restored.
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace Unibill
{
    public enum PurchaseType
    {
        Consumable,
        NonConsumable
    }

    public enum UnibillState
    {
        SUCCESS,
        CRITICAL_ERROR
    }

    public enum UnibillError
    {
        INVENTORY_MISSING
    }

    public class PurchaseFailedEvent
    {
        public PurchaseFailedEvent(PurchasableItem purchasedItem)
        {
            PurchasedItem = purchasedItem;
        }

        public PurchasableItem PurchasedItem { get; private set; }
    }

    public static class Unibiller
    {
        private static readonly Dictionary<string, int> testPurchases = new Dictionary<string, int>();

        public static event Action<UnibillState> onBillerReady;
        public static event Action<PurchaseFailedEvent> onPurchaseFailed;

        // Never raised: no purchase completes and there is no restore, so listeners are not kept.
        public static event Action<PurchasableItem> onPurchaseComplete
        {
            add { }
            remove { }
        }

        public static event Action<bool> onTransactionsRestored
        {
            add { }
            remove { }
        }

        public static PurchasableItem[] AllPurchasableItems { get; private set; } = new PurchasableItem[0];
        public static UnibillError[] Errors { get; private set; } = new UnibillError[0];

        // The caller passes null; nothing is read from it.
        public static void Initialise(object options)
        {
            TextAsset list = Resources.Load("unibillInventory.json") as TextAsset;
            if (list == null)
            {
                AllPurchasableItems = new PurchasableItem[0];
                Errors = new[] { UnibillError.INVENTORY_MISSING };
                onBillerReady?.Invoke(UnibillState.CRITICAL_ERROR);
                return;
            }
            List<PurchasableItem> items = new List<PurchasableItem>();
            using (JsonDocument doc = JsonDocument.Parse(list.text))
            {
                foreach (JsonElement e in doc.RootElement.GetProperty("items").EnumerateArray())
                {
                    items.Add(new PurchasableItem(
                        e.GetProperty("id").GetString(),
                        e.GetProperty("name").GetString(),
                        Enum.Parse<PurchaseType>(e.GetProperty("purchaseType").GetString())));
                }
            }
            AllPurchasableItems = items.ToArray();
            Errors = new UnibillError[0];
            onBillerReady?.Invoke(UnibillState.SUCCESS);
        }

        public static PurchasableItem GetPurchasableItemById(string id)
        {
            return Array.Find(AllPurchasableItems, i => i.Id == id);
        }

        public static int GetPurchaseCount(string id)
        {
            int count;
            return testPurchases.TryGetValue(id, out count) ? count : 0;
        }

        public static int GetPurchaseCount(PurchasableItem item)
        {
            return GetPurchaseCount(item.Id);
        }

        // Always fails and grants nothing.
        public static void initiatePurchase(PurchasableItem item, string developerPayload)
        {
            onPurchaseFailed?.Invoke(new PurchaseFailedEvent(item));
        }

        // Only tests call this, never src or the host: pretends the store already holds one purchase of id.
        public static void RecordPurchaseForTest(string id)
        {
            testPurchases[id] = GetPurchaseCount(id) + 1;
        }

        // For tests: no items, no errors, no recorded purchases, no listeners.
        public static void Reset()
        {
            testPurchases.Clear();
            AllPurchasableItems = new PurchasableItem[0];
            Errors = new UnibillError[0];
            onBillerReady = null;
            onPurchaseFailed = null;
        }
    }
}
