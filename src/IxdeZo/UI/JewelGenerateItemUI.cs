/*
 * Draws one material slot in the gem-synthesis view, showing either a gem's icon and frame or an
 * empty placeholder. Awake looks up the child objects; SetThisJewel stores the gem and redraws,
 * and null marks the slot as empty.
 */
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;

/// <summary>
///   文 件 名： JewelGenerateItemUI.cs
///   功能描述： 宝石合成材料，根据材料插槽的不同状态，显示不同的样式。
/// </summary>

namespace IxdeZo.UI
{
    public class JewelGenerateItemUI : MonoBehaviour
    {
        GameObject jewel;
        UISprite frame;
        GameObject emptyJewel;
        JewelBaseInfo thisJewelInfo;

        void Awake()
        {
            LoadContent();
        }
        void LoadContent()
        {
            jewel = MMUIHelper.FindDeepChild(gameObject, "jewel").gameObject;
            frame = MMUIHelper.FindDeepChild<UISprite>(gameObject, "frame");
            emptyJewel = MMUIHelper.FindDeepChild(gameObject, "emptyGenius").gameObject;
        }
        public void SetThisJewel(JewelBaseInfo jewel1)
        {
            thisJewelInfo = jewel1;
            RefreshUI();
        }
        public void RefreshUI()
        {
            // A null gem hides the icon and shows the placeholder. The frame is set only in the
            // filled branch, so it keeps the last gem's sprite.
            if (thisJewelInfo == null)
            {
                jewel.gameObject.SetActive(false);
                emptyJewel.gameObject.SetActive(true);
            }
            else
            {
                jewel.gameObject.SetActive(true);
                jewel.GetComponent<UISprite>().spriteName = JewelUIUtil.GetJewelSpriteName(thisJewelInfo);
                frame.spriteName = JewelUIUtil.GetJewelFrameName(thisJewelInfo);
                emptyJewel.gameObject.SetActive(false);
            }
        }
    }
}
