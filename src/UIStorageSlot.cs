using UnityEngine;

/// <summary>
/// An example showing how to show and equip items via drag & drop.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	public UIItemStorage storage;
	/// <summary>
	/// Index into the storage's item list.
	/// </summary>
	public int slot = 0;

	protected override InvGameItem observedItem
	{
		get { return (storage != null) ? storage.GetItem(slot) : null; }
	}

	/// <summary>
	/// Without storage the dropped item is returned unchanged and not stored.
	/// </summary>
	protected override InvGameItem Replace(InvGameItem item)
	{
		return (storage != null) ? storage.Replace(slot, item) : item;
	}
}
