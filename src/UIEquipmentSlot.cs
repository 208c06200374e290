using UnityEngine;

/// <summary>
/// Represents an equipment slot.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	/// <summary>
	/// Shows and swaps whatever the equipment holds in this slot.
	/// </summary>
	public InvEquipment equipment;
	public InvBaseItem.Slot slot;

	/// <summary>
	/// Get the observed item -- whatever is equipped in the appropriate slot.
	/// </summary>

	protected override InvGameItem observedItem { get { return (equipment != null) ? equipment.GetItem(slot) : null; } }

	/// <summary>
	/// Convenience function that replaces the equipment in the appropriate slot with the new item.
	/// </summary>

	protected override InvGameItem Replace (InvGameItem item)
	{
		// Without equipment the item is handed back unchanged, so nothing is taken from the
		// player.
		return (equipment != null) ? equipment.Replace(slot, item) : item;
	}
}
