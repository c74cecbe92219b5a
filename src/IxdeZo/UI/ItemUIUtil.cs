using IxdeZo.Data;

namespace IxdeZo.UI
{
    /// <summary>
    /// Sprite names of an item's icon and of the frame that shows its colour.
    /// </summary>
    public static class ItemUIUtil
    {
        public static string GetItemSpriteName(ItemInfo item)
        {
            return item.ItemIconName;
        }

        public static string GetItemFrameSpriteName(ItemInfo item)
        {
            return "kuang_" + (int)item.ItemColor;
        }

        public static string GetItemName(ItemInfo item)
        {
            return item.Name;
        }
    }
}
