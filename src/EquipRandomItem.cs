using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Example script that will equip a random item to the 'equipment' list when it's clicked.
/// It's highly recommended that you replace OnClick() functionality with what your game needs.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		// Items are awarded into the equipment
		if (equipment == null) return;

		// Only the first database is used, so InvDatabase.list must hold at least one entry.
		List<InvBaseItem> items = InvDatabase.list[0].items;
		if (items.Count == 0) return;

		// Random.Range with integers excludes 12, so the cast quality falls between 0 and 11.
		int totalQualities = 12;

		// Randomly select an item and assign it to this entry -- this is only
		// done for demonstration purposes, as this info would normally come from elsewhere.
		int index = Random.Range(0, items.Count);
		InvBaseItem baseItem = items[index];
		InvGameItem gi = new InvGameItem(index, baseItem);
		gi.quality = (InvGameItem.Quality)Random.Range(0, totalQualities);

		// Randomize the item level -- can be helpful in an MMO, such as enabling loot variety
		gi.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);

		// Equip the item
		equipment.Equip(gi);
	}
}
