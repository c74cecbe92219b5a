/*
 * Shows one equipment entry in the change-equipment list and lets the player wear it or take it
 * off. SetEquipToChange stores the equip and checks whether it is the one in its slot on the
 * current hero. It then labels the button, binds the matching handler and calls RefreshUI, which
 * fills the icon, title, points, new badge and jewels and rebuilds the attribute rows. Child
 * references are found in Awake, so SetEquipToChange must come after it. Wearing closes both
 * equipment popups, while taking off only calls the hero and leaves the window open.
 */
using System;
using System.Collections.Generic;
using IxdeZo.Data;
using FensaVel;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    public class ChangeEquipItemUI : MonoBehaviour
    {
        GameObject btn_loadOrUnload;
        UILabel label_eTitle;
        UILabel label_ePoint;
        UILabel label_rPoint;
        UISprite eIcon;
        UISprite eFrame;
        GameObject isNew;
        Transform baseAttriParent;
        Transform colorAttriParent;
        JewelPanelHelper jewelPanel;

        [SerializeField]
        GameObject baseAttriPrefab;
        [SerializeField]
        GameObject colorAttriPrefab;

        EquipInfo thisEquipInfo;

        /// <summary>
        /// Slots for base attribute rows in reading order, in two columns at x -150 and 3. Only
        /// three slots exist, so a fourth non-empty base attribute would index past the array and
        /// throw.
        /// </summary>
        Vector3[] baseAttriPos = new Vector3[]{
            new Vector3(-150,-90,0),
            new Vector3(3,-90,0),
            new Vector3(-150,-120,0)
        };
        /// <summary>
        /// Four slots for colour attribute rows in a two-by-two grid; a fifth attribute would index
        /// past the end.
        /// </summary>
        Vector3[] colorAttriPos = new Vector3[]{
            new Vector3(-150,-188,0),
            new Vector3(3,-188,0),
            new Vector3(-150,-215,0),
            new Vector3(3,-215,0)
        };

        //=================================================
        void Awake()
        {
            LoadContent();
        }

        void Start()
        {
        }

        void Update()
        {
        }

        void LoadContent()
        {
            btn_loadOrUnload = MMUIHelper.FindDeepChild(this.gameObject, "btn_loadOrUnload").gameObject;
            label_eTitle = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_eTitle");
            label_ePoint = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_ePoint");
            label_rPoint = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_rPoint");
            eIcon = MMUIHelper.FindDeepChild<UISprite>(this.gameObject, "eIcon");
            eFrame = MMUIHelper.FindDeepChild<UISprite>(this.gameObject, "frame");
            isNew = MMUIHelper.FindDeepChild(this.gameObject, "isNew").gameObject;
            baseAttriParent = MMUIHelper.FindDeepChild(this.gameObject, "baseAttri");
            colorAttriParent = MMUIHelper.FindDeepChild(this.gameObject, "colorAttri");

            jewelPanel = MMUIHelper.FindDeepChild<JewelPanelHelper>(this.gameObject, "jewelPanel");

        }

        public void SetEquipToChange(EquipInfo equip)
        {
            thisEquipInfo = equip;
            // Compares the hero's equip in this item's slot with this one using ==, to choose
            // between offering take-off or wear.
            if (User.Me.CurHero.EquipedList[thisEquipInfo.EquipPosition] == thisEquipInfo)
            {
                //当前装备，”脱下“
                btn_loadOrUnload.transform.FindChild("label").GetComponent<UILabel>().text = Localization.Get("unload");
                UIEventListener.Get(btn_loadOrUnload).onClick = UnloadThisEquip;
            }
            else
            {
                //未装备，等待”装备“
                btn_loadOrUnload.transform.FindChild("label").GetComponent<UILabel>().text = Localization.Get("load");
                UIEventListener.Get(btn_loadOrUnload).onClick = ChangeThisEquip;
            }
            RefreshUI();
        }

        void RefreshUI()
        {
            eIcon.spriteName = EquipUIUtil.GetEquipSpriteName(thisEquipInfo);
            eFrame.spriteName = EquipUIUtil.GetEquipFrameSpriteName(thisEquipInfo);

            // Refine level and refine point belong to the slot, not the item, so every equip for
            // the same slot shows the same refine values.
            RefineInfo refineData = User.Me.CurHero.PosRefineData[thisEquipInfo.EquipPosition];

            // For refine level 3 and the name Sword at display level 10, this gives "+3 Sword",
            // coloured by equip colour, and then " Lv10" is appended outside the colour.
            string labelname = MMUIHelper.BuildString("+", refineData.CurLevel, " ", thisEquipInfo.Name);
            labelname = EquipUIUtil.GetColoredString(EquipUIUtil.GetColorValue(thisEquipInfo.EquipColor), labelname);
            label_eTitle.text = MMUIHelper.BuildString(labelname, " Lv", thisEquipInfo.DisplayLevel);

            label_ePoint.text = thisEquipInfo.Point.ToString();

            label_rPoint.text = Singleton<EquipManager>.Instance.GetPoint(refineData).ToString();

            // The new badge shows only for new equips that are not currently worn.
            if (thisEquipInfo.IsNew && !thisEquipInfo.IsEquiped)
            {
                isNew.SetActive(true);
            }
            else
            {
                isNew.SetActive(false);
            }

            jewelPanel.SetJewels(thisEquipInfo.JewelNum);

            CreateAttriUI();
        }

        void CreateAttriUI()
        {
            //baseAttri
            Dictionary<SLAttri, float> baseAttriList = thisEquipInfo.BaseAttribute.GetNonEmptyAttriList();
            int index = 0;
            // Both parents are emptied first so rows from the previously shown equip do not pile
            // up when the item is reused.
            MMUIHelper.DestroyAllChildren(baseAttriParent);//清空
            MMUIHelper.DestroyAllChildren(colorAttriParent);//清空
            foreach (var item in baseAttriList)
            {
                SLAttri attriKey = item.Key;
                float attriNum = item.Value;
                GameObject singleAttriUI = (GameObject)Instantiate(baseAttriPrefab);
                // Scale and rotation are reset after parenting because SetParent keeps the world
                // transform, which would otherwise distort the row under a scaled parent.
                singleAttriUI.transform.SetParent(baseAttriParent);
                singleAttriUI.transform.localScale = Vector3.one;
                singleAttriUI.transform.localRotation = Quaternion.identity;
                singleAttriUI.transform.localPosition = baseAttriPos[index];
                singleAttriUI.GetComponent<BaseAttriUI>().SetAttri(attriKey, attriNum);
                singleAttriUI.GetComponent<BaseAttriUI>().SetDepth(25);
                index++;
            }

            //colorAttri
            Dictionary<FLAttri, float> colorAttriList = thisEquipInfo.ColorAttribute.GetNonEmptyAttriList();
            // The index restarts so colour rows fill colorAttriPos from its first slot.
            index = 0;
            foreach (var item in colorAttriList)
            {
                FLAttri attriKey = item.Key;
                float attriNum = item.Value;
                GameObject singleAttriUI = (GameObject)Instantiate(colorAttriPrefab);
                singleAttriUI.transform.SetParent(colorAttriParent);
                singleAttriUI.transform.localScale = Vector3.one;
                singleAttriUI.transform.localRotation = Quaternion.identity;
                singleAttriUI.transform.localPosition = colorAttriPos[index];
                singleAttriUI.GetComponent<ColorAttriUI>().SetAttri(attriKey, attriNum);
                singleAttriUI.GetComponent<ColorAttriUI>().SetDepth(25);
                index++;
            }

        }

        #region Delegate

        /// <summary>
        /// 装备该装备
        /// </summary>
        void ChangeThisEquip(GameObject button)
        {
            User.Me.CurHero.WearEquip(thisEquipInfo);
            // After wearing, both the change list and the detail popup are closed.
            Singleton<MMUIManager>.Instance.CloseWindow("ChangeEquipPopup");

            Singleton<MMUIManager>.Instance.CloseWindow("EquipDetailPopup");

        }
        /// <summary>
        /// 卸下该装备
        /// </summary>
        void UnloadThisEquip(GameObject button)
        {
            // Only tells the hero to empty the slot; this item's button and labels are not
            // refreshed here.
            User.Me.CurHero.GetOffEquip(thisEquipInfo.EquipPosition);
        }

        #endregion

        #region LoopData

        /// <summary>
        /// Entry for a looping list, carrying the EquipInfo passed to its constructor.
        /// </summary>
        public class ChangeEquipItemData : LoopItemData
        {
            public EquipInfo EquipData;

            public ChangeEquipItemData(EquipInfo equipData)
            {
                EquipData = equipData;
            }
        }
        #endregion

    }
}
