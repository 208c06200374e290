/*
 * Checks the equipment screen. The starting sword and shield sit in their slots with models
 * attached. Clicking a slot and then storage moves the item and drops its model, and random
 * equipping fills the body slot with armor.
 */
using UnityEngine;
using Xunit;

public class EquipmentTests : GameTest
{
	static string SlotText(string slot) { return Find(slot).transform.Find("Label").GetComponent<UILabel>().text; }
	/// <summary>
	/// Counts the models attached under the named point.
	/// </summary>
	static int Attached(string point) { return Find(point).transform.childCount; }

	[Fact]
	public void StartingItemsAreWornAndMoveToStorageByClicks()
	{
		Frames(2);
		Assert.Equal("Sword", SlotText("WeaponSlot"));
		Assert.Equal("Shield", SlotText("ShieldSlot"));
		Assert.Equal("", SlotText("BodySlot"));
		Assert.Equal("SwordModel(Clone)", Find("WeaponPoint").transform.GetChild(0).name);
		Assert.Equal(1, Attached("ShieldPoint"));

		Run("press WeaponSlot");
		Run("press StorageSlot");
		Frames(1);
		Assert.Equal("", SlotText("WeaponSlot"));
		Assert.Equal("Sword", SlotText("StorageSlot"));
		Assert.Equal(0, Attached("WeaponPoint"));

		// Presses EquipRandom up to thirty times, until something hangs from the body point.
		for (int i = 0; i < 30 && Attached("BodyPoint") == 0; i++) Run("press EquipRandom");
		Frames(1);
		Assert.Equal("Armor", SlotText("BodySlot"));
		Assert.Equal("ArmorModel(Clone)", Find("BodyPoint").transform.GetChild(0).name);
		NoScriptErrors();
	}
}
