/*
 * Drives one genius slot on the genius window. It switches between a locked page showing an unlock
 * description and an unlocked page that is either empty or shows the equipped genius.
 * GeniusWindowUI calls SetLocked and SetEmptyDes on every slot, then SetGeniusInfo on the unlocked
 * ones. Clicking the slot opens the detail popup for an equipped genius, or the choose popup for
 * an empty slot, passing the slot id in both cases. The upgrade button levels the genius up in
 * place and refreshes the slot.
 */
using UnityEngine;
using IxdeZo.UI;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class SelectGeniusUI : MonoBehaviour
    {
        GameObject page_unlocked;
        GameObject page_locked;
        GameObject empty;
        UILabel empty_des;
        GameObject equiped;

        GameObject btn_emptySelect;

        GameObject btn_genius;
        UISprite GeniusFrame;
        UILabel label_gTitle;
        UILabel label_des;
        GameObject exp;
        UILabel detail;
        GameObject btn_upgrade;
        GameObject haveNew;
        /// <summary>
        /// Null means the slot is unlocked but empty; RefreshNewLogic and ShowGeniusDetail both
        /// branch on this.
        /// </summary>
        GeniusInfo thisGeniusInfo;
        /// <summary>
        /// The 1-based slot id from GeniusWindowUI, passed on to whichever popup opens.
        /// </summary>
        int slotId;

        void Awake()
        {
            LoadContent();
            UIEventListener.Get(btn_emptySelect).onClick = ShowGeniusDetail;
            UIEventListener.Get(btn_genius).onClick = ShowGeniusDetail;
            UIEventListener.Get(btn_upgrade).onClick = UpgradeGenius;
        }

        void Start()
        {
        }

        void Update()
        {
        }
        /// <summary>
        /// The badge shows on an empty slot when NewLogicManager lists any available genius. It
        /// shows on an equipped slot when HaveNewGenius is set and the slot's genius is in
        /// GeniusToLevelUp.
        /// </summary>
        private void RefreshNewLogic()
        {
            haveNew.SetActive(false);
            var instance = Singleton<NewLogicManager>.Instance;
            if (thisGeniusInfo == null && instance.AvailableGeniusList.Count > 0)
            {
                haveNew.SetActive(true);
            }
            if (thisGeniusInfo != null &&    instance.HaveNewGenius && Singleton<NewLogicManager>.Instance.GeniusToLevelUp.Contains(thisGeniusInfo))
            {
                haveNew.SetActive(true);
            }
        }
        public void LoadContent()
        {
            page_unlocked = MMUIHelper.FindDeepChild(this.gameObject, "unlocked").gameObject;
            page_locked = MMUIHelper.FindDeepChild(this.gameObject, "locked").gameObject;
            empty = MMUIHelper.FindDeepChild(page_unlocked, "empty").gameObject;
            // The description lives under the locked page, so SetEmptyDes text is visible only
            // while the slot is locked.
            empty_des = MMUIHelper.FindDeepChild<UILabel>(page_locked, "des");
            equiped = MMUIHelper.FindDeepChild(page_unlocked, "equiped").gameObject;
            btn_emptySelect = MMUIHelper.FindDeepChild(empty, "btn_selectGenius").gameObject;
            btn_genius = MMUIHelper.FindDeepChild(equiped, "geIcon").gameObject;
            GeniusFrame = MMUIHelper.FindDeepChild<UISprite>(btn_genius, "frame");
            label_gTitle = MMUIHelper.FindDeepChild<UILabel>(equiped, "label_gTitle");
            label_des = MMUIHelper.FindDeepChild<UILabel>(equiped, "label_des");
            exp = MMUIHelper.FindDeepChild(equiped, "exp").gameObject;
            btn_upgrade = MMUIHelper.FindDeepChild(equiped, "btn_upgrade").gameObject;
            // haveNew sits under the unlocked page, so it stays hidden while the slot is locked.
            haveNew = MMUIHelper.FindDeepChild(page_unlocked, "haveNew").gameObject;
        }
        
        public void SetGeniusInfo(GeniusInfo gInfo, int sId)
        {
            page_unlocked.gameObject.SetActive(true);
            page_locked.gameObject.SetActive(false);
            thisGeniusInfo = gInfo;
            slotId = sId;
            // Runs before the null check so empty slots get their badge updated too.
            RefreshNewLogic();
            // An empty slot shows the select button and skips RefreshUI, which reads fields of the
            // genius.
            if (gInfo == null)
            {
                empty.gameObject.SetActive(true);
                equiped.gameObject.SetActive(false);
                return;
            }
            else
            {
                empty.gameObject.SetActive(false);
                equiped.gameObject.SetActive(true);
                thisGeniusInfo = gInfo;
                slotId = sId;
                RefreshUI();
            }
        }

        public void SetEmptyDes(string des)
        {
            this.empty_des.text = des;
        }

        public void RefreshUI()
        {
            btn_genius.GetComponent<UISprite>().spriteName = GeniusUIUtil.GetGeniusIconSprite(thisGeniusInfo); 
            btn_genius.GetComponent<UIButton>().normalSprite = GeniusUIUtil.GetGeniusIconSprite(thisGeniusInfo);
            GeniusFrame.spriteName = GeniusUIUtil.GetGeniusFrameSprite(thisGeniusInfo);
            // The title is the name, two spaces, the current level and the localised "lv" text;
            // level 3 gives the name, the spaces, "3", then that text.
            label_gTitle.text = MMUIHelper.BuildString(thisGeniusInfo.Name, "  ", thisGeniusInfo.CurrentLevel, Localization.Get("lv"));
            label_des.text = thisGeniusInfo.GeniusDisplayDes;
            exp.GetComponent<GeniusExpUI>().SetGeniusInfo(thisGeniusInfo);
            // The upgrade button is hidden once the genius is at max level.
            if (thisGeniusInfo.ReachMaxLevel)
            {
                btn_upgrade.SetActive(false);
            }
            else
            {
                btn_upgrade.SetActive(true);
            }
        }
        public void SetLocked()
        {
            page_locked.gameObject.SetActive(true);
            page_unlocked.gameObject.SetActive(false);
        }

        /// <summary>
        /// Only for an equipped slot: if the genius can level up, LevelUp is called on it, then the
        /// display and badge are refreshed. Otherwise the localised "notEnoughFragment" message is
        /// shown.
        /// </summary>
        public void UpgradeGenius(GameObject button)
        {
            if (thisGeniusInfo.IsLevelUpAvailable)
            {
                thisGeniusInfo.LevelUp();
                RefreshUI();
                RefreshNewLogic();
            }
            else
                MessageHelper.ShowShortMessage(Localization.Get("notEnoughFragment"));
        }

        public void ShowGeniusDetail(GameObject button)
        {
            if (thisGeniusInfo != null)
                Singleton<MMUIManager>.Instance.OpenWindow("GeniusDetailPopup", MMUIHelper.Hash("GeniusInfo", thisGeniusInfo, "SlotId", this.slotId));
            else
                Singleton<MMUIManager>.Instance.OpenWindow("ChooseGeniusPopup", MMUIHelper.Hash("SlotId", this.slotId));
        }     
    }

}
