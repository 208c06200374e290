using UnityEngine;

/// <summary>
/// Simple script that creates and equips a random item on click.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;
		// Items are drawn only from the first database.
		var list = InvDatabase.list[0].items;
		if (list.Count == 0) return;

		// Quality runs 0 to 11, since the integer upper bound is exclusive.
		int itemCount = 12;
		int index = Random.Range(0, list.Count);
		var baseItem = list[index];
		// The item's list index doubles as its ID.
		var item = new InvGameItem(index, baseItem);
		item.quality = (InvGameItem.Quality)Random.Range(0, itemCount);
		item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
		equipment.Equip(item);
	}
}
