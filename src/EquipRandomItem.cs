using UnityEngine;

/// <summary>
/// Example script showing how an item can be equipped.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	/// <summary>
	/// Called by NGUI when this object is clicked.
	/// </summary>
	void OnClick ()
	{
		if (equipment == null) return;

		var list = InvDatabase.list[0].items;
		if (list.Count == 0) return;

		// Maximum quality this item can drop with.
		int maxQuality = 12;

		// Pick a random item
		int index = Random.Range(0, list.Count);
		InvBaseItem iBase = list[index];

		// The position in the first database's list is used as the item ID.
		InvGameItem iGame = new InvGameItem(index, iBase);
		{
			// For the sake of simplicity we will use a random item quality here.
			iGame.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);

			// Item level is a random value between min and max level specified in the database.
			iGame.itemLevel = NGUITools.RandomRange(iBase.minItemLevel, iBase.maxItemLevel);
		}


		// Equip this item
		equipment.Equip(iGame);
	}
}
