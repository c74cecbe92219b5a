/*
 * Displays one genius slot row in the choose-genius popup, either as an empty placeholder or with
 * icon, frame, title, description and an action button. SetGeniusInfo stores the genius and slot
 * id and picks which of two child panels to show. RefreshUI then fills the equipped panel and
 * binds the button to unequip, or to equip on the current hero for that slot. Equipping also
 * closes the ChooseGeniusPopup window.
 */
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using DragonBones;

namespace IxdeZo.UI
{
    public class ChangeGeniusItemUI : MonoBehaviour
    {
        /// <summary>
        /// Loop-list payload carrying the genius that one row of the popup's scroll view should
        /// display.
        /// </summary>
        public class ChangeGeniusItemData:LoopItemData
        {
            public GeniusInfo GeniusData;
            public ChangeGeniusItemData(GeniusInfo geInfo)
            {
                this.GeniusData = geInfo;
            }
        }

        private GameObject empty;

        private GameObject equiped;
        private UISprite geniusIcon;
        private UISprite genius_frame;
        private UILabel label_gTitle;
        private UILabel label_des;
        private GameObject btn_choose;
        private UILabel label_choose;        

        private GeniusInfo thisGeniusInfo;
        /// <summary>
        /// Slot on the current hero that this row acts on. It is the index used with GeniusSlotInfo
        /// and the argument passed to EquipGenius and UnEquipGenius.
        /// </summary>
        private int slotId;

        private void Awake()
        {
            LoadContent();
        }

        private void LoadContent()
        {
            empty = MMUIHelper.FindDeepChild(gameObject, "empty").gameObject;
            genius_frame = MMUIHelper.FindDeepChild<UISprite>(this.gameObject, "genius_frame");
            equiped = MMUIHelper.FindDeepChild(this.gameObject, "equiped").gameObject;
            // The icon, description and button are searched under the equiped panel, while the
            // frame and title are searched from the root, so these lookups depend on that
            // hierarchy.
            geniusIcon = MMUIHelper.FindDeepChild<UISprite>(equiped, "geniusIcon");
            label_des = MMUIHelper.FindDeepChild<UILabel>(equiped, "label_des");
            btn_choose = MMUIHelper.FindDeepChild(equiped, "btn_choose").gameObject;
            label_gTitle = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_gTitle");
            label_choose = MMUIHelper.FindDeepChild<UILabel>(btn_choose, "label_choose");
        }

        //设置这个GeniusUI的GeniusInfo
        public void SetGeniusInfo(GeniusInfo geInfo, int sId)
        {
            thisGeniusInfo = geInfo;
            slotId = sId;
            // A null genius only toggles the panels and RefreshUI is skipped, so the labels keep
            // whatever they showed before.
            if (thisGeniusInfo == null)
            {
                empty.SetActive(true);
                equiped.SetActive(false);
            }
            else
            {
                empty.SetActive(false);
                equiped.SetActive(true);
                RefreshUI();
            }
        }

        private void RefreshUI()
        {
            geniusIcon.spriteName = GeniusUIUtil.GetGeniusIconSprite(thisGeniusInfo);
            genius_frame.spriteName = GeniusUIUtil.GetGeniusFrameSprite(thisGeniusInfo);
            // Title is the name, two spaces, the level and the localized "lv" text.
            label_gTitle.text = MMUIHelper.BuildString(thisGeniusInfo.Name, "  ", thisGeniusInfo.CurrentLevel, Localization.Get("lv"));
            label_des.text = thisGeniusInfo.GeniusDisplayDes;            
            if (thisGeniusInfo.IsEquiped)
            {
                label_choose.text = Localization.Get("unload");
                // onClick is assigned rather than added, so reusing this row for another genius
                // replaces the earlier handler. The lambda reads slotId through this at click
                // time. The popup stays open here; ChooseGeniusPopupUI redraws itself when it
                // receives an "UnEquipGenius" message.
                UIEventListener.Get(btn_choose).onClick = (GameObject btn) =>
                {
                    User.Me.CurHero.UnEquipGenius(slotId); 
                };
            }
            else
            {
                //说明本槽位为空
                if (User.Me.CurHero.GeniusSlotInfo[slotId] == null)
                {
                    label_choose.text = Localization.Get("load");
                }
                else
                {
                    label_choose.text = Localization.Get("change");
                }
                UIEventListener.Get(btn_choose).onClick = (GameObject btn) =>
                {
                    User.Me.CurHero.EquipGenius(slotId, thisGeniusInfo);
                    Singleton<MMUIManager>.Instance.CloseWindow("ChooseGeniusPopup");
                };
            }
        }
    }
}
