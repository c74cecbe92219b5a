// Stand-in for the NGUI plug-in: the inventory example (items, databases, equipment, item slots).
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>An item kind as a database lists it.</summary>
[Serializable]
public class InvBaseItem
{
    public enum Slot
    {
        None,
        Weapon,
        Shield,
        Body,
        Shoulders,
        Bracers,
        Boots,
        Trinket,
        _LastDoNotUse,
    }

    public int id16;
    public string name;
    public string description;
    public Slot slot = Slot.None;
    public int minItemLevel = 1;
    public int maxItemLevel = 50;
    public GameObject attachment;
    public string iconName = "";
}

/// <summary>One item a player holds: a kind, a quality and a level.</summary>
[Serializable]
public class InvGameItem
{
    public enum Quality
    {
        Broken,
        Cursed,
        Damaged,
        Worn,
        Sturdy,
        Polished,
        Improved,
        Crafted,
        Superior,
        Enchanted,
        Epic,
        Legendary,
        _LastDoNotUse,
    }

    [SerializeField] int mBaseItemID;
    public Quality quality = Quality.Sturdy;
    public int itemLevel = 1;
    InvBaseItem mBaseItem;

    public InvGameItem(int id)
    {
        mBaseItemID = id;
    }

    public InvGameItem(int id, InvBaseItem bi)
    {
        mBaseItemID = id;
        mBaseItem = bi;
    }

    public int baseItemID
    {
        get { return mBaseItemID; }
    }

    public InvBaseItem baseItem
    {
        get
        {
            if (mBaseItem == null)
                mBaseItem = InvDatabase.FindByID(mBaseItemID);
            return mBaseItem;
        }
    }

    public string name
    {
        get { return baseItem == null ? null : quality + " " + baseItem.name; }
    }
}

/// <summary>A list of item kinds; every enabled database is searched by id.</summary>
public class InvDatabase : MonoBehaviour
{
    static readonly List<InvDatabase> mList = new List<InvDatabase>();

    /// <summary>Picks the database within an id (the upper 16 bits name the database).</summary>
    public int databaseID;
    public List<InvBaseItem> items = new List<InvBaseItem>();

    public static InvDatabase[] list
    {
        get { return mList.ToArray(); }
    }

    void OnEnable()
    {
        mList.Add(this);
    }

    void OnDisable()
    {
        mList.Remove(this);
    }

    public static InvBaseItem FindByID(int id32)
    {
        int dbID = (id32 >> 16) & 0xFFFF;
        int itemID = id32 & 0xFFFF;
        foreach (InvDatabase db in mList)
            if (db.databaseID == dbID)
                foreach (InvBaseItem item in db.items)
                    if (item.id16 == itemID)
                        return item;
        return null;
    }
}

/// <summary>What a character wears: one item a slot.</summary>
public class InvEquipment : MonoBehaviour
{
    InvGameItem[] mItems;

    public InvGameItem[] equippedItems
    {
        get { return mItems; }
    }

    /// <summary>Puts item in its kind's slot and gives back what was there (or the item itself if it fits nowhere).</summary>
    public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
    {
        InvBaseItem baseItem = item != null ? item.baseItem : null;
        if (slot == InvBaseItem.Slot.None)
        {
            if (item != null)
                Debug.LogWarning("Can't equip \"" + item.name + "\" because it doesn't specify an item slot");
            return item;
        }
        if (baseItem != null && baseItem.slot != slot)
            return item;
        if (mItems == null)
            mItems = new InvGameItem[(int)InvBaseItem.Slot._LastDoNotUse];
        InvGameItem prev = mItems[(int)slot - 1];
        // Unlike NGUI, which at this point also gives the new item's attachment to the character's
        // InvAttachmentPoint children, this stub only stores the item in the array.
        mItems[(int)slot - 1] = item;
        return prev;
    }

    public InvGameItem Equip(InvGameItem item)
    {
        if (item == null)
            return null;
        InvBaseItem baseItem = item.baseItem;
        if (baseItem == null)
            return item;
        return Replace(baseItem.slot, item);
    }

    public InvGameItem Unequip(InvGameItem item)
    {
        if (item == null)
            return null;
        InvBaseItem baseItem = item.baseItem;
        return baseItem == null ? item : Replace(baseItem.slot, null);
    }

    public InvGameItem GetItem(InvBaseItem.Slot slot)
    {
        if (slot == InvBaseItem.Slot.None || mItems == null)
            return null;
        int index = (int)slot - 1;
        return index < mItems.Length ? mItems[index] : null;
    }
}

/// <summary>A bag of a fixed number of item places.</summary>
public class UIItemStorage : MonoBehaviour
{
    public int maxItemCount = 8;
    List<InvGameItem> mItems = new List<InvGameItem>();

    public List<InvGameItem> items
    {
        get
        {
            while (mItems.Count < maxItemCount)
                mItems.Add(null);
            return mItems;
        }
    }

    public InvGameItem GetItem(int slot)
    {
        return slot < items.Count ? mItems[slot] : null;
    }

    public InvGameItem Replace(int slot, InvGameItem item)
    {
        if (slot < maxItemCount)
        {
            InvGameItem prev = items[slot];
            mItems[slot] = item;
            return prev;
        }
        return item;
    }
}

/// <summary>
/// A place that shows one item; clicking it swaps the item with the one held by the pointer.
/// </summary>
public abstract class UIItemSlot : MonoBehaviour
{
    static InvGameItem mDraggedItem;

    public UISprite icon;
    public UILabel label;

    protected abstract InvGameItem observedItem { get; }

    protected abstract InvGameItem Replace(InvGameItem item);

    public static InvGameItem draggedItem
    {
        get { return mDraggedItem; }
    }

    /// <summary>
    /// Unlike NGUI, where grabbing an item also plays a grab sound and shows the held item's icon
    /// on the cursor, this stub only swaps the item and redraws the slot.
    /// </summary>
    void OnClick()
    {
        if (mDraggedItem != null)
            mDraggedItem = Replace(mDraggedItem);
        else if (observedItem != null)
            mDraggedItem = Replace(null);
        Show();
    }

    void Update()
    {
        Show();
    }

    void Show()
    {
        InvGameItem item = observedItem;
        InvBaseItem baseItem = item != null ? item.baseItem : null;
        if (icon != null)
        {
            icon.spriteName = baseItem != null ? baseItem.iconName : null;
            icon.enabled = baseItem != null;
        }
        if (label != null)
            label.text = baseItem != null ? item.name : "";
    }
}
