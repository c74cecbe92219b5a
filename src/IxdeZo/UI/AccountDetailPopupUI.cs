/*
 * Shows a popup summarising the current user's hero: portrait, frame, privilege and card status,
 * rebirth level, stage progress, friends, pets, guild and genius slots. LoadContent caches each
 * widget by child name and pairs the three pet heads with keys 1 to 3. OnInitialize wires the
 * buttons and subscribes to the "Data" message channel, and OnDestroy removes that subscription.
 * Each OnWindowOpen rebuilds the text fields through RefreshUI and the genius row through
 * RefreshGenius, while a "ChangeName" message refreshes only the text fields, and only while the
 * popup is active. Values are read live from User.Me and singleton managers rather than stored
 * here.
 */
using System.Collections;
using IxdeZo.Data;
using FensaVel.UI;
using System.Collections.Generic;
using UnityEngine;

namespace IxdeZo.UI
{
    public class AccountDetailPopupUI : MMUIBaseWindow
    {
        GameObject baseInfo;
        GameObject detailInfo;
        GameObject closeButton;

        UISprite headIcon;
        UISprite headFrame;

        GameObject privilege;
        UILabel label_privilege;
        UILabel label_nameTitle;
        UILabel label_level;
        UILabel label_guildName;
        UISprite guild_spri;

        GameObject btn_changeName;
        GameObject btn_changeFrame;

        UISprite userTypeIcon;
        UILabel label_userType;

        UISprite rebornIcon;
        UILabel label_reborn;

        UILabel label_heroType;
        UILabel label_power;

        UILabel label_curStage;
        UILabel label_rebornInfo;
        UILabel label_bonusScore;
        UILabel label_pvpInfo;
        UILabel label_friendInfo;
        UILabel label_geniusInfo;
        UILabel label_dungeonInfo;
        UILabel label_secretStageInfo;

        UILabel label_id;

        Transform geniusPanel;
        /// <summary>
        /// Layout constants for the genius row: slot key k sits at x = (k - 1) * distance + startX,
        /// so key 1 lands at -237 and key 3 at -237 + 190.4 = -46.6.
        /// </summary>
        float startX = -237f;
        float distance = 95.2f;

        /// <summary>
        /// Maps pet slot numbers 1 to 3 to the three head widgets. It is filled with Add in
        /// LoadContent, so running LoadContent a second time would throw on the duplicate keys.
        /// </summary>
        Dictionary<int, AccountPetHeadHelper> Pets = new Dictionary<int, AccountPetHeadHelper>();
        AccountPetHeadHelper Pet1;
        AccountPetHeadHelper Pet2;
        AccountPetHeadHelper Pet3;

        /// <summary>
        /// Prefabs set in the inspector; GenerateGenius clones commonInfoGenius for a filled slot
        /// and emptyGenius for a null one.
        /// </summary>
        public GameObject commonInfoGenius;
        public GameObject emptyGenius;

        #region EventSubscribe
        /// <summary>
        /// Adds EventHandler as a listener for the given message type; the only caller passes
        /// "Data", which matches the removal in OnDestroy.
        /// </summary>
        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
        }
        public void Obsolete()
        {
        }

        /// <summary>
        /// Messages that arrive while the object is inactive are ignored, because OnWindowOpen
        /// refreshes on the next open anyway. Only the "ChangeName" key acts, and it redraws text
        /// and icons but not the genius row.
        /// </summary>
        public void EventHandler(string key, Hashtable hash)
        {
            if (this.gameObject.activeSelf)
            {
                if (key == "ChangeName")
                {
                    RefreshUI();
                }
            }

        }

        #endregion
        #region Base Method

        /// <summary>
        /// Lookups search descendants by name. Most are scoped to the baseInfo or detailInfo
        /// subtree, while the buttons, label_id, geniusPanel and the pet heads are searched from
        /// the root object.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();
            baseInfo = MMUIHelper.FindDeepChild(gameObject, "baseInfo").gameObject;
            detailInfo = MMUIHelper.FindDeepChild(gameObject, "detailInfo").gameObject;
            closeButton = MMUIHelper.FindDeepChild(gameObject, "closeButton").gameObject;
            headIcon = MMUIHelper.FindDeepChild<UISprite>(baseInfo, "headIcon");
            headFrame = MMUIHelper.FindDeepChild<UISprite>(baseInfo, "headFrame");
            privilege = MMUIHelper.FindDeepChild(baseInfo, "privilege").gameObject;
            label_privilege = MMUIHelper.FindDeepChild<UILabel>(privilege, "label_privilege");
            label_nameTitle = MMUIHelper.FindDeepChild<UILabel>(baseInfo, "label_nameTitle");
            label_level = MMUIHelper.FindDeepChild<UILabel>(baseInfo, "label_level");
            btn_changeName = MMUIHelper.FindDeepChild(gameObject, "btn_changeName").gameObject;
            btn_changeFrame = MMUIHelper.FindDeepChild(gameObject, "btn_changeFrame").gameObject;
            userTypeIcon = MMUIHelper.FindDeepChild<UISprite>(baseInfo, "userTypeIcon");
            label_userType = MMUIHelper.FindDeepChild<UILabel>(baseInfo, "label_userType");
            rebornIcon = MMUIHelper.FindDeepChild<UISprite>(baseInfo, "rebornIcon");
            label_reborn = MMUIHelper.FindDeepChild<UILabel>(baseInfo, "label_reborn");
            label_heroType = MMUIHelper.FindDeepChild<UILabel>(baseInfo, "label_heroType");
            label_power = MMUIHelper.FindDeepChild<UILabel>(baseInfo, "label_power");
            label_curStage = MMUIHelper.FindDeepChild<UILabel>(detailInfo, "label_curStage");
            label_rebornInfo= MMUIHelper.FindDeepChild<UILabel>(detailInfo, "label_rebornInfo");
            label_bonusScore = MMUIHelper.FindDeepChild<UILabel>(detailInfo, "label_bonusScore");
            label_pvpInfo = MMUIHelper.FindDeepChild<UILabel>(detailInfo, "label_pvpInfo");
            label_friendInfo = MMUIHelper.FindDeepChild<UILabel>(detailInfo, "label_friendInfo");
            label_geniusInfo = MMUIHelper.FindDeepChild<UILabel>(detailInfo, "label_geniusInfo");
            label_dungeonInfo = MMUIHelper.FindDeepChild<UILabel>(detailInfo, "label_dungeonInfo");
            label_secretStageInfo = MMUIHelper.FindDeepChild<UILabel>(detailInfo, "label_secretStageInfo");
            label_id = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_id");
            guild_spri = MMUIHelper.FindDeepChild<UISprite>(detailInfo, "guild_spri");
            label_guildName = MMUIHelper.FindDeepChild<UILabel>(detailInfo, "label_guildName");
            geniusPanel = MMUIHelper.FindDeepChild(gameObject, "geniusPanel");

            Pet1 = MMUIHelper.FindDeepChild<AccountPetHeadHelper>(gameObject,"Pet1");
            Pet2 = MMUIHelper.FindDeepChild<AccountPetHeadHelper>(gameObject, "Pet2");
            Pet3 = MMUIHelper.FindDeepChild<AccountPetHeadHelper>(gameObject, "Pet3");

            Pets.Add(1,Pet1);
            Pets.Add(2, Pet2);
            Pets.Add(3, Pet3);
        }

        /// <summary>
        /// Assigning onClick replaces any earlier handler rather than adding one, so each button
        /// keeps exactly one callback.
        /// </summary>
        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(closeButton).onClick = ClosePage;
            UIEventListener.Get(btn_changeName).onClick = ChangeName;
            UIEventListener.Get(btn_changeFrame).onClick = ChangeFrame;
            Register("Data");
        }

        /// <summary>
        /// Removes the "Data" listener added in OnInitialize so MessageManager stops calling
        /// EventHandler on a destroyed window.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
        }

        /// <summary>
        /// Refreshes on every open, so the popup reflects any changes made while it was closed.
        /// </summary>
        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            RefreshUI();
            RefreshGenius();
        }



        /// <summary>
        /// Each optional block here both shows and hides its widget, so state left over from an
        /// earlier refresh does not persist.
        /// </summary>
        private void RefreshUI()
        {
            headIcon.spriteName = HeroUIUtil.GetHeroHeadIconName(User.Me.CurHero);
            headFrame.spriteName = HeroUIUtil.GetHeadFrameSpriteName(User.Me.CurHero.FrameID);
            label_privilege.text = "VIP" + Singleton<PrivilegeManager>.Instance.UserPrivilege.ToString();
            // The VIP badge is hidden when the privilege value casts to 0 or less; the label text
            // above is set in either case.
            privilege.SetActive((int)Singleton<PrivilegeManager>.Instance.UserPrivilege > 0);
            label_nameTitle.text= User.Me.CurHero.UserHeroName;
            label_level.text = "Lv" + User.Me.CurHero.CurLevel;

            // Non-normal user types show an icon whose sprite suffix is the type's numeric value
            // minus one, so a value of 2 gives suffix 1. The label tells MonthCard apart from
            // every other non-normal type.
            if (Singleton<MonthCardManager>.Instance.CurrentUserType != PrivilegeType.Normal)
            {
                userTypeIcon.gameObject.SetActive(true);
                userTypeIcon.spriteName ="ding_10_"+((int)Singleton<MonthCardManager>.Instance.CurrentUserType-1).ToString();
                label_userType.text = Singleton<MonthCardManager>.Instance.CurrentUserType == PrivilegeType.MonthCard ? "月卡用户" : "至尊卡用户";
            }
            else
            {
                userTypeIcon.gameObject.SetActive(false);
            }
            // A rebirth level of 0 or less hides the icon; otherwise the level number is appended
            // to both the sprite name and the label text.
            if (Singleton<UpgradeManager>.Instance.ReBornLevel <= 0)
            {
                rebornIcon.gameObject.SetActive(false);
            }
            else
            {
                rebornIcon.gameObject.SetActive(true);
                rebornIcon.spriteName = "ding_8_" + Singleton<UpgradeManager>.Instance.ReBornLevel;
                label_reborn.text = Singleton<UpgradeManager>.Instance.ReBornLevel.ToString() + "转英雄";
            }
            label_heroType.text = HeroUIUtil.GetHeroTypeDes(User.Me.CurHero.HeroType,(int)Singleton<UpgradeManager>.Instance.currentLevel);
            label_power.text = User.Me.CurHero.TotalPower.ToString();
            label_curStage.text= Singleton<StageManager>.Instance.CurrentStage.Name;
            label_rebornInfo.text = Singleton<UpgradeManager>.Instance.UpgradeLevel.ToString();
            label_bonusScore.text = User.Me.CurHero.BonusScore.ToString();
            label_pvpInfo.text = User.Me.CurHero.TopPvpRank.ToString();
            // The friend count is shown against a fixed cap of 100 that is written into the text.
            label_friendInfo.text = Singleton<FriendsManager>.Instance.FriendsList.Count.ToString() + "/100";
            label_geniusInfo.text = User.Me.CurHero.GeniusList.Count.ToString();
            label_dungeonInfo.text = Singleton<DungeonManager>.Instance.GetFarthestDungeonName();
            // Cleared first so that a secret info ID of 0 leaves the label empty instead of
            // keeping the previous text.
            label_secretStageInfo.text = string.Empty;
            if (Singleton<SecretStageManager>.Instance.CurrentSecretInfo.ID!=0)
            {
                label_secretStageInfo.text = Singleton<SecretStageManager>.Instance.CurrentSecretInfo.ToString();
            }
            label_id.text = "id: " + User.Me.CurHero.HeroUUID;

            //刷新宠物头像
            foreach (var item in Pets)
            {
                // Every head is reset with null first, so a slot emptied since the last refresh
                // stops showing its old pet.
                item.Value.Refresh(null);
            }
            // Pets holds keys 1 to 3 only, so this 1-based loop expects at most three slots and
            // reads CurrentPetSlot with the same keys.
            for (int i = 1; i <= Singleton<PetManager>.Instance.CurrentPetSlot.Count; i++)
            {
                Pets[i].Refresh(Singleton<PetManager>.Instance.CurrentPetSlot[i]);
            }


            // The guild icon and name are filled only for a guild member; otherwise the icon is
            // hidden.
            if ( Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.IsInGuild)
            {
                guild_spri.gameObject.SetActive(true);
                guild_spri.spriteName = "5.8_tb_" + Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.BasicGuildData.GuildIconID;
                label_guildName.text = Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.BasicGuildData.GuildName;
            }else
            {
                guild_spri.gameObject.SetActive(false);
            }



        }

        /// <summary>
        /// Calls DestroyAllChildren on the panel first so repeated opens do not stack slots, then
        /// builds one object per GeniusSlotInfo entry and positions it by its key.
        /// </summary>
        public void RefreshGenius()
        {
            MMUIHelper.DestroyAllChildren(geniusPanel);
            foreach (var item in User.Me.CurHero.GeniusSlotInfo)
            {
                GameObject temp = GenerateGenius(item.Value);
                // The position is set after GenerateGenius has parented the object, so it is local
                // to geniusPanel; for example, key 2 gives -237 + 95.2 = -141.8.
                temp.transform.localPosition = new Vector3((item.Key - 1) * distance + startX, 0, 0);
            }

        }

        /// <summary>
        /// Returns a clone parented to geniusPanel at 0.85 scale. A null genius yields the empty
        /// placeholder; otherwise the info prefab is filled through heroInfoGeniusItem.RefreshUI.
        /// The caller is responsible for setting the position.
        /// </summary>
        public GameObject GenerateGenius(GeniusInfo genius)
        {
            if (genius == null)
            {
                GameObject geniusempty = Object.Instantiate<GameObject>(emptyGenius);
                geniusempty.transform.parent = geniusPanel;
                geniusempty.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
                return geniusempty;

            }
            GameObject geniusInfo = Object.Instantiate<GameObject>(commonInfoGenius);
            geniusInfo.GetComponent<heroInfoGeniusItem>().RefreshUI(genius);
            geniusInfo.transform.parent = geniusPanel;
            geniusInfo.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
            return geniusInfo;

        }

        #endregion
        #region button Callback
        /// <summary>
        /// Closes through MMUIManager by window name, so the name must match the one this popup is
        /// registered under.
        /// </summary>
        private void ClosePage(GameObject button)
        {
            Singleton<MMUIManager>.Instance.CloseWindow("AccountDetailPopup");
        }

        private void ChangeName(GameObject btn)
        {

            // This popup is not closed here; EventHandler redraws it when a "ChangeName" message
            // arrives while it is active.
            Singleton<MMUIManager>.Instance.OpenWindow("ChangeNamePopup");

        }

        private void ChangeFrame(GameObject btn)
        {
        }


        #endregion
    }

}
