/*
 * Shows one rank-up material: the icon and frame come from the item, and the have count comes from
 * ItemManager by the item's ID on each call. For example, 3 held of 5 needed reads 3/5.
 */
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// One item a refine rank-up takes: its icon and "have/need".
    /// </summary>
    public class rankUpItemUI : MonoBehaviour
    {
        public void SetItemInfo(ItemInfo item, int needCount)
        {
            MMUIHelper.FindDeepChild<UISprite>(this.gameObject, "icon").spriteName = ItemUIUtil.GetItemSpriteName(item);
            MMUIHelper.FindDeepChild<UISprite>(this.gameObject, "frame").spriteName = ItemUIUtil.GetItemFrameSpriteName(item);
            int have = Singleton<ItemManager>.Instance.GetItemNumById(item.ID);
            MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "num").text = MMUIHelper.BuildString(have, "/", needCount);
        }
    }
}
