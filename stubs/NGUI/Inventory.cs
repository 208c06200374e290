// Stand-in for NGUI's inventory example (UIItemSlot, UIItemStorage, InvEquipment, InvBaseItem, InvGameItem,
// InvDatabase): items, storage and equipment kept in memory; slots show the item's name.
using System.Collections.Generic;
using UnityEngine;

public abstract class UIItemSlot : MonoBehaviour
{
    public UISprite icon;
    public UILabel label;

    // The item picked up by a click, carried to the next clicked slot.
    static InvGameItem mHeldItem;

    protected abstract InvGameItem observedItem { get; }

    protected abstract InvGameItem Replace(InvGameItem item);

    protected void OnClick()
    {
        mHeldItem = Replace(mHeldItem);
    }

    protected void Update()
    {
        InvGameItem item = observedItem;
        if (label != null) label.text = item != null ? item.name : "";
        if (icon != null) icon.enabled = item != null;
    }
}

public class UIItemStorage : MonoBehaviour
{
    public List<InvGameItem> items = new List<InvGameItem>();

    public InvGameItem GetItem(int slot)
    {
        return slot >= 0 && slot < items.Count ? items[slot] : null;
    }

    public InvGameItem Replace(int slot, InvGameItem item)
    {
        while (items.Count <= slot) items.Add(null);
        InvGameItem prev = items[slot];
        items[slot] = item;
        return prev;
    }
}

public class InvEquipment : MonoBehaviour
{
    InvGameItem[] mItems = new InvGameItem[8];

    public InvGameItem Equip(InvGameItem item)
    {
        return Replace(item.baseItem.slot, item);
    }

    public InvGameItem GetItem(InvBaseItem.Slot slot)
    {
        return mItems[(int)slot];
    }

    // Returns the previous item; an item that does not fit the slot is handed back unchanged.
    public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
    {
        if (slot == InvBaseItem.Slot.None || (item != null && item.baseItem.slot != slot)) return item;
        InvGameItem prev = mItems[(int)slot];
        mItems[(int)slot] = item;
        GameObject prefab = item != null ? item.baseItem.attachment : null;

        // InvAttachmentPoint is a game script, so it is reached by name.
        foreach (MonoBehaviour mb in GetComponentsInChildren<MonoBehaviour>())
        {
            System.Type t = mb.GetType();
            if (t.Name == "InvAttachmentPoint" && (InvBaseItem.Slot)t.GetField("slot").GetValue(mb) == slot)
            {
                t.GetMethod("Attach").Invoke(mb, new object[] { prefab });
            }
        }
        return prev;
    }
}

public class InvBaseItem
{
    public enum Slot
    {
        None,
        Weapon,
        Shield,
        Body,
        Shoulders,
        Bracers,
        Boots,
        Trinket,
    }

    public int id16;
    public string name;
    public Slot slot;
    public int minItemLevel = 1;
    public int maxItemLevel = 50;
    public GameObject attachment;

    public int id { get { return id16; } }
}

public class InvGameItem
{
    public enum Quality
    {
        Broken,
        Cursed,
        Damaged,
        Worn,
        Sturdy,
        Polished,
        Improved,
        Crafted,
        Superior,
        Enchanted,
        Epic,
        Legendary,
    }

    public Quality quality = Quality.Sturdy;
    public int itemLevel = 1;

    InvBaseItem mBaseItem;

    public InvGameItem(int id, InvBaseItem baseItem)
    {
        baseItemID = id;
        mBaseItem = baseItem;
    }

    public int baseItemID { get; private set; }

    public InvBaseItem baseItem { get { return mBaseItem; } }

    public string name { get { return mBaseItem != null ? quality + " " + mBaseItem.name : null; } }
}

public class InvDatabase : MonoBehaviour
{
    static List<InvDatabase> mList = new List<InvDatabase>();

    public List<InvBaseItem> items = new List<InvBaseItem>();

    // The databases that are currently enabled.
    public static InvDatabase[] list { get { return mList.ToArray(); } }

    void OnEnable()
    {
        mList.Add(this);
    }

    void OnDisable()
    {
        mList.Remove(this);
    }

    public static InvBaseItem FindByID(int id)
    {
        foreach (InvDatabase db in mList)
        {
            foreach (InvBaseItem item in db.items)
            {
                if (item.id16 == id) return item;
            }
        }
        return null;
    }
}
