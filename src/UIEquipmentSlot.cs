using UnityEngine;

/// <summary>
/// An example showing how to show and equip items via drag & drop.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	public InvEquipment equipment;
	public InvBaseItem.Slot slot;

	/// <summary>
	/// Shows as empty while no equipment is assigned.
	/// </summary>
	protected override InvGameItem observedItem
	{
		get { return (equipment != null) ? equipment.GetItem(slot) : null; }
	}

	/// <summary>
	/// Without equipment the item is handed back unchanged, so nothing is taken.
	/// </summary>
	protected override InvGameItem Replace(InvGameItem item)
	{
		return (equipment != null) ? equipment.Replace(slot, item) : item;
	}
}
