/*
 * Turns raw serializable item records into read-only ItemInfo objects. The constructor copies each
 * ItemData field, parses the three enum-named strings and wraps the price values in ObscuredInt.
 * Callers then read the converted values through properties with private or protected setters.
 */
using UnityEngine;
using System;
using XLua;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    [Serializable]
    public class ItemData
    {
        public int ID;
        public string Name;
        public string Description;
        public int SellPrice;
        public string IColor;
        public int GoldPrice;
        public int DiamondPrice;
        public string ItemFromType;
        public int FromDungeonId;
        public int CommonDiamondPrice;
        public bool NeedRemain;
        public int UsedValue;
        public string ThisItemType;
        public string ItemIconName;
    }

    [LuaCallCSharp]
    [Hotfix(HotfixFlag.Stateless)]
    public class ItemInfo
    {
        public ItemInfo(ItemData data)
        {
            ID = data.ID;
            Name = data.Name;
            Description = data.Description;
            SellPrice = (ObscuredInt)data.SellPrice;
            // Enum.Parse matches member names case-sensitively, and a numeric string also parses.
            // A null or unmatched string throws, which stops the whole constructor; the two parses
            // below behave the same way.
            this.ItemColor = (ItemColor)Enum.Parse(typeof(ItemColor), data.IColor);
            GoldPrice = (ObscuredInt)data.GoldPrice;
            DiamondPrice = (ObscuredInt)data.DiamondPrice;
            this.FromType = (ItemFromType)Enum.Parse(typeof(ItemFromType), data.ItemFromType);
            FromDungeonId = data.FromDungeonId;
            CommonDiamondPrice = (ObscuredInt)data.CommonDiamondPrice;
            ThisItemType = (ItemType)Enum.Parse(typeof(ItemType), data.ThisItemType);
            ItemIconName = data.ItemIconName;
            NeedRemain = data.NeedRemain;
            UsedValue = data.UsedValue;
        }

        public int ID { get; private set; }
        public ItemColor ItemColor { get; private set; }
        public string Name { get; private set; }
        public virtual string Description { get; protected set; }
        public ObscuredInt SellPrice { get; private set; }
        /// <summary>
        /// A negative sell price marks the item as unsellable. For example, a SellPrice of -1 gives
        /// true, while 0 gives false, so a zero-price item still counts as sellable.
        /// </summary>
        public bool CannotSell { get { return SellPrice < 0; } }
        public bool NeedRemain { get; private set; }
        public ItemFromType FromType { get; private set; }
        public int FromDungeonId { get; private set; }
        public ObscuredInt CommonDiamondPrice { get; private set; }
        public ItemType ThisItemType { get; private set; }
        public string ItemIconName { get; private set; }
        /// <summary>
        /// True for five box kinds, including the choose and random boxes, not only JewelBox.
        /// </summary>
        public bool IsJewelBox { get { return ThisItemType == ItemType.JewelBox || ThisItemType == ItemType.JewelChooseBox || ThisItemType == ItemType.ChooseBox || ThisItemType == ItemType.RandomBox || ThisItemType == ItemType.ManyChooseBox; } }
        public ObscuredInt GoldPrice { get; private set; }
        public ObscuredInt DiamondPrice { get; private set; }
        public ObscuredInt UsedValue { get; private set; }
    }

    /// <summary>
    /// Plain serializable record of one reward entry, with its reward type kept as an unparsed
    /// string.
    /// </summary>
    [Serializable]
    public class ChooseRewardItemData
    {
        public int Id;
        public string RewardType;
        public int RewardId;
        public int RewardNum;
    }
}
