using UnityEngine;

/// <summary>
/// Represents an inventory storage slot.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	public UIItemStorage storage;
	/// <summary>
	/// Index into storage of the item this slot shows and swaps.
	/// </summary>
	public int slot = 0;

	/// <summary>
	/// Get the observed item -- whatever is stored in the set slot.
	/// </summary>

	protected override InvGameItem observedItem { get { return (storage != null) ? storage.GetItem(slot) : null; } }

	/// <summary>
	/// Convenience function that replaces the inventory in the appropriate slot with the new item.
	/// </summary>

	protected override InvGameItem Replace (InvGameItem item)
	{
		// Without storage the item is returned unchanged, so nothing is taken.
		return (storage != null) ? storage.Replace(slot, item) : item;
	}
}
