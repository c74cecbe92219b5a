/*
 * On start, builds an item for each configured ID from the database with a random quality and a
 * level within the item's range, equips it on this object's equipment (adding that component if
 * absent), then removes this script.
 */
using UnityEngine;

/// <summary>
/// Example script showing how an item can be equipped.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		{
			if (itemIDs != null && itemIDs.Length > 0)
			{
				InvEquipment equip = GetComponent<InvEquipment>();
			    if (equip == null)
			        equip = gameObject.AddComponent<InvEquipment>();

				int maxQuality = 12;


				for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
				{
					int id = itemIDs[i];
					{
						InvBaseItem baseItem = InvDatabase.FindByID(id);

						if (baseItem != null)
						{
							InvGameItem item = new InvGameItem(id, baseItem);
							// Random.Range with int arguments excludes the upper bound, so quality
							// is cast from values 0 to 11.
							item.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
							item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
							equip.Equip(item);
						}
						else
						{
							Debug.LogWarning("Can't resolve the item ID of " + id);
						}
					}
				}
			}
			Destroy(this);
		}
	}
}
