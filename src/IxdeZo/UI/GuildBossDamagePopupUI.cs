/*
 * Shows the guild boss damage ranking popup with two tabs: a ranking of guilds and a ranking of
 * players inside the player's own guild. curTagMode picks the tab, and RefreshUI draws it from
 * GuildDataManager's current data through a LoopScrollView whose rows are filled by a callback.
 * The player tab sorts members by damage, writes each member's damageRank, and fills
 * GuildBossDamagePRankItem rows with the result. The popup listens on the "Data" message channel
 * and redraws when it gets "refreshGuildBossRankPopup". The listener is added in OnInitialize and
 * removed in OnDestroy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;
using IxdeZo.Utils;
using IxdeZo.Stage;

namespace IxdeZo.UI
{
    //滚动公会玩家数据结构
    public class GuildBossDamagePRankItem : MonoBehaviour
    {
        /// <summary>
        /// Child references found by name in LoadContent when Awake runs.
        /// </summary>
        protected GameObject HeroName;

        protected UILabel label_heroType;
        protected UILabel label_damage;
        protected UISprite headIcon;
        protected UISprite headFrame;
        protected UISprite honorSprite;

        protected UILabel label_privilege;
        protected GameObject privilege;
        protected UILabel label_author;
        protected UILabel label_rank;

        /// <summary>
        /// Virtual so a subclass can find its own children and still be set up at Awake.
        /// </summary>
        protected virtual void Awake()
        {
            LoadContent();
        }

        protected virtual void LoadContent()
        {
            HeroName = MMUIHelper.FindDeepChild(gameObject, "HeroName").gameObject;
            label_heroType = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_heroType");
            label_damage = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_damage");
            label_author = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_author");
            headIcon = MMUIHelper.FindDeepChild<UISprite>(gameObject, "headIcon");
            headFrame = MMUIHelper.FindDeepChild<UISprite>(gameObject, "headFrame");
            label_privilege = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_privilege");
            privilege = MMUIHelper.FindDeepChild(gameObject, "privilege").gameObject;
            honorSprite = MMUIHelper.FindDeepChild<UISprite>(gameObject, "sprite_honour");
            label_rank = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_rank");
        }

        /// <summary>
        /// Fills one player row; damageRank must already be set, which RefreshPlayerRank does
        /// before drawing.
        /// </summary>
        public virtual void RefreshUI(GuildMemberInfo info)
        {
            label_heroType.text = MMUIHelper.BuildString(HeroUIUtil.GetHeroTypeDes(info.HeroType, info.TotalLevel));
            label_damage.text = "伤害量: " + info.GuildBossDamage;

            // The "HeroName" child must carry a HeroNameUI component.
            HeroName.GetComponent<HeroNameUI>().RefreshName(info.UserHeroName, info.RebornLevel, info.CardType, (int)info.CurLevel);

            // The text uses NGUI color tags, [RRGGBBAA]text[-]; any other author value leaves the
            // previous text in place.
            switch (info.MemberAuthor)
            {
                case GuildAuthor.Leader:
                    label_author.text = "[F7C82DFF]会长[-]";
                    break;
                case GuildAuthor.ViceLeader:
                    label_author.text = "[FF54FAFF]副会长[-]";
                    break;
                case GuildAuthor.Member:
                    label_author.text = "[18EA06FF]成员[-]";
                    break;
            }

            headIcon.spriteName = HeroUIUtil.GetHeroHeadIconName(info.HeroType);
            headFrame.spriteName = HeroUIUtil.GetHeadFrameSpriteName(info.FrameID);

            label_privilege.text = "VIP" + info.Privilege;
            // The VIP badge shows only for a privilege above 0.
            privilege.SetActive(info.Privilege > 0);

            // Starts in medal mode, and the else branch switches to the number label, so both
            // states are set on every call.
            label_rank.gameObject.SetActive(false);
            honorSprite.gameObject.SetActive(true);
            //只有前三名显示勋章
            if (info.damageRank == 1)
            {
                honorSprite.spriteName = "5.5_2_1";
            }
            else if (info.damageRank == 2)
            {
                honorSprite.spriteName = "5.5_2_2";
            }
            else if (info.damageRank == 3)
            {
                honorSprite.spriteName = "5.5_2_3";
            }
            //第四名及以下
            else
            {
                // Any rank other than 1 to 3, including an unset 0, is shown as a plain number.
                label_rank.gameObject.SetActive(true);
                honorSprite.gameObject.SetActive(false);
                label_rank.text = info.damageRank.ToString();
            }
        }
    }

    /// <summary>
    /// Wraps one guild rank entry so it can go into the LoopScrollView data list.
    /// </summary>
    public class GuildBossRankScrollData : LoopItemData
    {        
        public GuildBossGuildRankShowData guildData;
        public GuildBossRankScrollData(GuildBossGuildRankShowData sourceData)
        {
            this.guildData = sourceData;
        }
    }
    
    public class GuildBossDamagePopupUI : MMUIBaseWindow
    {
        #region 成员
        public GameObject GuildBossDamageRankItem;
        public GameObject GuildBossDamagePRankItem;
        private UIScrollView rankScroll;
        private GameObject myRankItem;
        private GameObject closeBtn;
        private GameObject guildRankPart;
        private GameObject memberRankPart;
        private GameObject myPRankItem;
        private UIScrollView pRankScroll;
        private GameObject tag1;
        private UISprite tag1sprite;
        private GameObject tag2;
        private UISprite tag2sprite;
        private UILabel titleLabel;

        /// <summary>
        /// Selects the drawn tab: 1 draws the guild ranking, and any other value draws the player
        /// ranking.
        /// </summary>
        private int curTagMode = 1;
        #endregion

        #region 初始化
        public override void OnInitialize()
        {
            base.OnInitialize();
            // Subscribes EventHandler to the "Data" channel; OnDestroy removes the same pair.
            Register("Data");

            UIEventListener.Get(closeBtn).onClick = OnCloseBtnClick;
            UIEventListener.Get(tag1).onClick = OnTag1Click;
            UIEventListener.Get(tag2).onClick = OnTag2Click;
        }

        public override void OnDestroy()
        {
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
            base.OnDestroy();
        }
        
        public override void OnWindowOpen(System.Collections.Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            
            base.OnWindowOpen(hash, windowInfoData);

            //默认选中tag1
            OnTag1Click(tag1);
            // Draws whichever tab curTagMode now selects.
            RefreshUI();
        }
        public override void LoadContent()
        {
            rankScroll = MMUIHelper.FindDeepChild(gameObject, "RankScroll").gameObject.GetComponent<UIScrollView>();
            myRankItem = MMUIHelper.FindDeepChild(gameObject, "MyGuildRankItem").gameObject;
            closeBtn = MMUIHelper.FindDeepChild(gameObject, "closeBtn").gameObject;
            guildRankPart = MMUIHelper.FindDeepChild(gameObject, "GuildRank").gameObject;
            memberRankPart = MMUIHelper.FindDeepChild(gameObject, "PlayerRank").gameObject;
            myPRankItem = MMUIHelper.FindDeepChild(gameObject, "MyRankItem").gameObject;
            pRankScroll = MMUIHelper.FindDeepChild(gameObject, "PRankScroll").gameObject.GetComponent<UIScrollView>();
            tag1 = MMUIHelper.FindDeepChild(gameObject, "tag1state").gameObject;
            tag2 = MMUIHelper.FindDeepChild(gameObject, "tag2state").gameObject;
            tag1sprite = tag1.GetComponent<UISprite>();
            tag2sprite = tag2.GetComponent<UISprite>();
            titleLabel = MMUIHelper.FindDeepChild(gameObject, "title").gameObject.GetComponent<UILabel>();
        }
        #endregion

        #region 交互方法
        /// <summary>
        /// OnDestroy removes only the "Data" listener, so other types passed here stay subscribed.
        /// </summary>
        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
        }
        public void Obsolete()
        {
        }
        public void EventHandler(string key, System.Collections.Hashtable hash)
        {
            // Reacts only to "refreshGuildBossRankPopup" and only while the popup is active; other
            // keys on the channel are ignored.
            if (this.gameObject.activeSelf && key == "refreshGuildBossRankPopup")
            {
                RefreshUI();
            }
        }
        void OnCloseBtnClick(GameObject btn)
        {
            Singleton<MMUIManager>.Instance.CloseWindow("GuildBossDamagePopup");
        }
        void OnTag1Click(GameObject btn)
        {
            // Redraws at once from the cached GuildRankDataList, without a new request.
            curTagMode = 1;
            tag1sprite.spriteName = "4.1_button_2_1";
            tag2sprite.spriteName = "4.1_button_2_2";
            titleLabel.text = "公会伤害排行榜";
            RefreshUI();
        }
        void OnTag2Click(GameObject btn)
        {
            curTagMode = 2;
            tag1sprite.spriteName = "4.1_button_2_2";
            tag2sprite.spriteName = "4.1_button_2_1";
            titleLabel.text = "公会内伤害排行榜";
            // Only requests the member list; the player tab is drawn by a later RefreshUI call,
            // such as one from EventHandler.
            Singleton<GuildDataManager>.Instance.GetGuildMemberList();
        }
        #endregion

        #region 基础方法
        public void RefreshUI()
        {
            // An inactive popup skips the redraw, so it shows the latest data only when a refresh
            // arrives while it is open.
            if (!this.gameObject.activeSelf)
            {
                return;
            }
            if (curTagMode == 1)
            {
                RefreshGuildRank();
            }
            else
            {
                RefreshPlayerRank();
            }
        }

        void RefreshGuildRank()
        {
            guildRankPart.SetActive(true);
            memberRankPart.SetActive(false);
            myRankItem.SetActive(false);
            // Shows the own-guild row only when a rank entry's name matches the player's guild; if
            // several match, the last one is shown.
            foreach (var rankData in Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.BossInfo.GuildRankDataList)
            {
                if (rankData.GuildName == Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.BasicGuildData.GuildName)
                {
                    myRankItem.SetActive(true);
                    myRankItem.GetComponent<GuildBossRankItemUI>().RefreshItem(rankData);
                }
            }
            List<LoopItemData> _datalist = new List<LoopItemData>();
            List<GuildBossGuildRankShowData> rankList = Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.BossInfo.GuildRankDataList;
            for (int i = 0; i < rankList.Count; i++)
            {
                GuildBossRankScrollData _item = new GuildBossRankScrollData(rankList[i]);
                _datalist.Add(_item);
            }
            // Resets the loop scroll with the new list; OnInitMemberData fills each row widget as
            // it comes into use.
            rankScroll.gameObject.GetComponent<LoopScrollView>().CommonInitOrReset(_datalist, OnInitMemberData);
        }
        void OnInitMemberData(LoopItemObject member, LoopItemData itemData)
        {
            // Rows from this scroll must hold GuildBossRankScrollData and a GuildBossRankItemUI
            // component.
            GuildBossRankScrollData memberData = itemData as GuildBossRankScrollData;
            GuildBossRankItemUI _item = member.widget.GetComponent<GuildBossRankItemUI>();
            _item.RefreshItem(memberData.guildData);
        }

        void RefreshPlayerRank()
        {
            guildRankPart.SetActive(false);
            memberRankPart.SetActive(true);

            myPRankItem.SetActive(false);

            // Works on a copy of the references, so removing entries while sorting leaves the
            // manager's list unchanged.
            List<GuildMemberInfo> sortedMemberList = new List<GuildMemberInfo>();
            List<GuildMemberInfo> tempList = new List<GuildMemberInfo>();
            foreach (var member in Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.GuildMemberList)
            {
                tempList.Add(member);
            }

            GuildMemberInfo maxItem = null;

            // Repeatedly takes the highest damage left. Strict > keeps the earlier member on ties,
            // so damages [5, 9, 5] sort as 9, first 5, second 5, and tied members get distinct
            // ranks in their list order.
            while (tempList.Count > 0)
            {
                maxItem = tempList[0];
                for (int i = 0; i < tempList.Count; i++)
                {
                    if (tempList[i].GuildBossDamage > maxItem.GuildBossDamage)
                    {
                        maxItem = tempList[i];
                    }
                }
                sortedMemberList.Add(maxItem);
                tempList.Remove(maxItem);
            }

            // Writes ranks 1..n onto the shared member objects, so other readers of
            // GuildMemberList see the same damageRank.
            for (int j = 0; j < sortedMemberList.Count; j++)
            {
                sortedMemberList[j].damageRank = j + 1;
            }
            for (int i = 0; i < sortedMemberList.Count; i++)
            {
                // The player's own row is found by hero name; if several names match, the last one
                // is shown.
                if (sortedMemberList[i].UserHeroName == User.Me.CurHero.UserHeroName)
                {
                    myPRankItem.SetActive(true);
                    myPRankItem.GetComponent<GuildBossDamagePRankItem>().RefreshUI(sortedMemberList[i]);
                }
            }

            List<LoopItemData> _datalist = new List<LoopItemData>();
            for (int i = 0; i < sortedMemberList.Count; i++)
            {                
                // Wraps each sorted member as a scroll item, keeping the damage order.
                GuildMemberData _item = new GuildMemberData(sortedMemberList[i]);
                _datalist.Add(_item);
            }
            pRankScroll.gameObject.GetComponent<LoopScrollView>().CommonInitOrReset(_datalist, OnInitPMemberData);
        }
        void OnInitPMemberData(LoopItemObject member, LoopItemData itemData)
        {
            // Rows from this scroll must hold GuildMemberData and a GuildBossDamagePRankItem
            // component.
            GuildMemberData memberData = itemData as GuildMemberData;
            GuildBossDamagePRankItem _item = member.widget.GetComponent<GuildBossDamagePRankItem>();
            _item.RefreshUI(memberData.thisMemberInfo);
        }
        #endregion
    }
}
