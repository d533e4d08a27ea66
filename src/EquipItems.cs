using UnityEngine;

/// <summary>
/// This script shows how to create an item inventory.
/// It's doing it this way merely for demonstration purposes.
/// The game will likely pass item ID instead of the item name.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment equipment = GetComponent<InvEquipment>();
			// Adds the equipment component when the object lacks one, so equipping always has a
			// target.
			if (equipment == null) equipment = gameObject.AddComponent<InvEquipment>();

			// Random.Range with integers excludes the upper bound, so qualities fall between 0 and
			// 11.
			int totalQualities = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				// IDs the database cannot resolve are logged and skipped, and the rest are still
				// equipped.
				InvBaseItem baseItem = InvDatabase.FindByID(id);

				if (baseItem != null)
				{
					InvGameItem gi = new InvGameItem(id, baseItem);
					gi.quality = (InvGameItem.Quality)Random.Range(0, totalQualities);

					// Randomize the item level -- can be helpful in an MMO, such as enabling loot variety
					gi.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);

					// Equip the item
					equipment.Equip(gi);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + id);
			}
		}

		// We no longer need this script
		Destroy(this);
	}
}
