using UnityEngine;

/// <summary>
/// Example script showing how it's possible to equip random inventory items on to another object.
/// The object it's attached to must have an EquipmentContainer script added to it.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	/// <summary>
	/// List of items that will be created and equipped.
	/// </summary>

	public int[] itemIDs;

	/// <summary>
	/// Runs once. It equips each listed item with random quality and level, then removes itself.
	/// </summary>
	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			// Ensure that we have equipment
			InvEquipment equip = GetComponent<InvEquipment>();
			// Adds InvEquipment if missing so equipping has a target.
			if (equip == null) equip = gameObject.AddComponent<InvEquipment>();

			// Quality is drawn from 0 to 11, since integer Random.Range excludes the maximum.
			int itemCount = 12;

			// Go through all items specified in the list
			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				// Item ID by index we want to create and put on the character
				int itemID = itemIDs[i];

				// Get the item base
				InvBaseItem baseItem = InvDatabase.FindByID(itemID);

				// Unknown IDs are logged and skipped; the rest still get equipped.
				if (baseItem != null)
				{
					// Create a new item
					InvGameItem item = new InvGameItem(itemID, baseItem);

					// Random quality
					item.quality = (InvGameItem.Quality)Random.Range(0, itemCount);

					// Random item level
					item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);

					// Equip the newly created item
					equip.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + itemID);
			}
		}
		// Removed even when the list is empty, so Start never repeats.
		Destroy(this);
	}
}
