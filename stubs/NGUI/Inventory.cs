// Stand-in for NGUI's inventory example (UIItemSlot, UIItemStorage, InvEquipment, InvBaseItem, InvGameItem,
// InvDatabase): items, storage and equipment kept in memory; slots show the name of the item's base item.
// An item's ID is its index in the enabled databases' lists, as EquipItems and EquipRandomItem number them.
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
        if (label != null) label.text = item != null ? item.baseItem.name : "";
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
    InvGameItem[] mItems = new InvGameItem[System.Enum.GetValues(typeof(InvBaseItem.Slot)).Length];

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
    // The slots the scripts and the scene name; None is an unset slot.
    public enum Slot
    {
        None,
        Weapon,
        Shield,
        Body,
    }

    public string name;
    public Slot slot;
    public int minItemLevel;
    public int maxItemLevel;
    public GameObject attachment;
}

public class InvGameItem
{
    // The callers draw a quality from 0 to 11 and cast it; the values have no names here.
    public enum Quality { }

    public Quality quality;
    public int itemLevel;

    InvBaseItem mBaseItem;

    // The callers pass the item's ID too; nothing here reads it.
    public InvGameItem(int id, InvBaseItem baseItem)
    {
        mBaseItem = baseItem;
    }

    public InvBaseItem baseItem { get { return mBaseItem; } }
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

    // The item at index id of the enabled databases' lists, taken one after another.
    public static InvBaseItem FindByID(int id)
    {
        if (id < 0) return null;
        foreach (InvDatabase db in mList)
        {
            if (id < db.items.Count) return db.items[id];
            id -= db.items.Count;
        }
        return null;
    }
}
