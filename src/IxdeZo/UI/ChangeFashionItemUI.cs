/*
 * Shows one fashion entry in the change-fashion list with its wear or take-off button.
 * SetFashionToChange stores the fashion and checks whether it is the one the current hero wears in
 * its position. It then labels the button, binds the matching handler and calls RefreshUI, which
 * writes the icon, name, description, position, match type, bonus lines and new badge. Awake must
 * have run first, since it finds the child widgets.
 */
using System;
using IxdeZo.Data;
using FensaVel;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    public class ChangeFashionItemUI : MonoBehaviour
    {
        GameObject btn_loadOrUnload;
        UILabel label_fTitle;
        UILabel label_des;
        UILabel label_pos;
        UILabel label_matchType;
        UILabel label_bonus;
        UISprite fIcon;
        Transform bonusList;
        GameObject isNew;

        [SerializeField]
        UILabel bonusLabelPrefab;
        /// <summary>
        /// The first bonus line sits here and each later line moves down by _deltaY: index 0 at y
        /// -168, index 1 at -193, index 2 at -218.
        /// </summary>
        Vector3 _startPos = new Vector3(-150.5f, -168, 0);
        float _deltaY = -25f;

        FashionInfo thisFashionInfo;


        //=================================================
        void Awake()
        {
            LoadContent();
        }

        void LoadContent()
        {
            btn_loadOrUnload = MMUIHelper.FindDeepChild(this.gameObject, "btn_loadOrUnload").gameObject;
            label_fTitle = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_fTitle");
            label_des = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_des");
            label_pos = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_pos");
            label_matchType = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_matchType");
            label_bonus = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_bonus");
            fIcon = MMUIHelper.FindDeepChild<UISprite>(this.gameObject, "fIcon");
            isNew = MMUIHelper.FindDeepChild(this.gameObject, "isNew").gameObject;
            bonusList = MMUIHelper.FindDeepChild(this.gameObject, "bonusList");
        }

        public void SetFashionToChange(FashionInfo fashion)
        {
            thisFashionInfo = fashion;
            // Compares the fashion worn at this position with this one using == to pick the
            // take-off or wear action.
            if (User.Me.CurHero.BodyFashionList[thisFashionInfo.FaPosition] == thisFashionInfo)
            {
                //当前装备，”脱下“
                btn_loadOrUnload.transform.FindChild("label").GetComponent<UILabel>().text = Localization.Get("unload");
                UIEventListener.Get(btn_loadOrUnload).onClick = UnloadThisFashion;
            }
            else
            {
                //未装备，等待”装备“
                btn_loadOrUnload.transform.FindChild("label").GetComponent<UILabel>().text = Localization.Get("load");
                UIEventListener.Get(btn_loadOrUnload).onClick = ChangeThisFashion;
            }
            RefreshUI();
        }

        void RefreshUI()
        {
            fIcon.spriteName = EquipUIUtil.GetFashionSpriteName(thisFashionInfo);
            label_fTitle.text = thisFashionInfo.FaName;
            label_des.text = thisFashionInfo.Des;
            label_pos.text = EquipUIUtil.GetFashionPosString(thisFashionInfo);
            label_matchType.text = HeroUIUtil.GetMatchTypeDes(thisFashionInfo.MatchedType);
            SetBonusLabel();
            // The new badge shows only for new fashions that are not currently worn.
            if (thisFashionInfo.IsNew && !thisFashionInfo.IsEquiped)
            {
                isNew.SetActive(true);
            }
            else
            {
                isNew.SetActive(false);
            }
        }

        void SetBonusLabel()
        {
            // Old bonus labels are destroyed first so a reused entry shows only the current
            // fashion's bonuses.
            MMUIHelper.DestroyAllChildren(bonusList);
            int index = 0;
            foreach (var item in thisFashionInfo.BonusDic)
            {
                UILabel bonus = (UILabel)Instantiate(bonusLabelPrefab);
                bonus.transform.SetParent(bonusList);
                bonus.transform.localScale = Vector3.one;
                bonus.transform.localPosition = _startPos + new Vector3(0, index * _deltaY, 0);
                // Each bonus value is a fraction printed as a whole percent by the 0% format, so
                // 0.15 becomes 15% and the line reads: attribute name, +, 15%.
                bonus.text = MMUIHelper.BuildString(AttributeUIUtil.GetSLAttriString(item.Key), "+", string.Format("{0:0%}", item.Value));
                index++;
            }
        }

        #region Delegate

        /// <summary>
        /// 装备该装备
        /// </summary>
        void ChangeThisFashion(GameObject button)
        {
            // After wearing, the change list and the fashion detail popup are both closed and a
            // short success message is shown.
            User.Me.CurHero.WearFashion(thisFashionInfo);
            Singleton<MMUIManager>.Instance.CloseWindow("ChangeFashionPopup");

            Singleton<MMUIManager>.Instance.CloseWindow("FashionDetailPopup");
            MessageHelper.ShowShortMessage("时装更换成功！");
        }
        /// <summary>
        /// 卸下该装备
        /// </summary>
        void UnloadThisFashion(GameObject button)
        {
            // Only empties the position on the hero; no window is closed and this entry is not
            // refreshed.
            User.Me.CurHero.GetOffFashion(thisFashionInfo.FaPosition);
        }

        #endregion

        #region LoopData

        /// <summary>
        /// Entry for a looping list, carrying the FashionInfo passed to its constructor.
        /// </summary>
        public class ChangeFashionItemData : LoopItemData
        {
            public FashionInfo FashionData;

            public ChangeFashionItemData(FashionInfo fashionData)
            {
                FashionData = fashionData;
            }
        }
        #endregion

    }
}
