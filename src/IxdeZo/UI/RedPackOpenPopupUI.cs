/*
 * Shows the result of opening a red pack, all read from ChatRoomDataManager.waitingPack: the
 * sender's hero icon, name and pack size, the pack's message, what the player got, the claim
 * totals and a scrolling log of who got how many diamonds. Each window open refreshes these, then
 * plays the Spine open animation with the background hidden; when the animation completes, the
 * background appears. When the player's share is positive and not yet marked as received,
 * RefreshUI also asks the manager to collect it.
 */
using System.Collections.Generic;
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;
using Spine;

namespace IxdeZo.UI
{
    public class RedPackOpenPopupUI : MMUIBaseWindow
    {
        private GameObject closeBtn;

        private UISprite heroHeadIcon;

        private UILabel nameLabel;

        private UILabel contentLabel;

        private GameObject myDiamond;

        private UILabel myDiamondLabel;

        private GameObject packEndTag;

        private GameObject tooManyTag;

        private UILabel statusLabel;

        private LoopScrollView logScrollView;

        private SkeletonAnimation openAnimation;

        private GameObject bg;

        public override void OnInitialize()
        {
            base.OnInitialize();
            // Close is the only button wired, and OnButtonClick dispatches on the clicked object's
            // name.
            UIEventListener.Get(this.closeBtn).onClick = this.OnButtonClick;
        }

        public override void OnWindowOpen(global::System.Collections.Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);

            // RefreshUI runs before the animation starts, so the content is ready when the
            // background is shown.
            this.RefreshUI();
            this.bg.SetActive(false);
            this.openAnimation.gameObject.SetActive(true);
            // Reset before setting the open animation so it plays from the start on every open,
            // not from where the last one ended.
            this.openAnimation.Reset();
            this.openAnimation.state.SetAnimation(0, "open", false);
            Spine.AnimationState.CompleteDelegate theCallback = delegate
            {
            };
            // The handler refers to the theCallback variable, so the -= inside it removes this
            // same delegate; without it each open would add one more handler, and earlier ones
            // would run again on later completions.
            theCallback = delegate
            {
                this.openAnimation.gameObject.SetActive( false );
                this.bg.SetActive( true );
                this.openAnimation.state.Complete -= theCallback;
            };
            this.openAnimation.state.Complete += theCallback;
        }

        public override void LoadContent()
        {
            this.closeBtn = MMUIHelper.FindDeepChild(gameObject, "closebtn").gameObject;
            this.heroHeadIcon = MMUIHelper.FindDeepChild(gameObject, "heroheadIcon").gameObject.GetComponent<UISprite>();
            this.nameLabel = MMUIHelper.FindDeepChild(gameObject, "namelabel").gameObject.GetComponent<UILabel>();
            this.contentLabel = MMUIHelper.FindDeepChild(gameObject, "contentLabel").gameObject.GetComponent<UILabel>();
            this.myDiamond = MMUIHelper.FindDeepChild(gameObject, "getTag").gameObject;
            this.myDiamondLabel = MMUIHelper.FindDeepChild(gameObject, "getLabel").gameObject.GetComponent<UILabel>();
            this.packEndTag = MMUIHelper.FindDeepChild(gameObject, "overLabel").gameObject;
            this.tooManyTag = MMUIHelper.FindDeepChild(gameObject, "timeZeroLabel").gameObject;
            this.statusLabel = MMUIHelper.FindDeepChild(gameObject, "statusLabel").gameObject.GetComponent<UILabel>();
            this.logScrollView = MMUIHelper.FindDeepChild(gameObject, "recordScroll").gameObject.GetComponent<LoopScrollView>();
            this.openAnimation = MMUIHelper.FindDeepChild(gameObject, "redpocketSpine").gameObject.GetComponent<SkeletonAnimation>();
            this.bg = MMUIHelper.FindDeepChild(gameObject, "bg").gameObject;
        }

        public void OnButtonClick(GameObject btn)
        {
            switch (btn.name)
            {
                case "closebtn":
                    Singleton<FensaVel.UI.MMUIManager>.Instance.CloseWindow("RedPackOpenPopup");
                    break;
            }
        }

        public void RefreshUI()
        {
            LuckyPackState pack = Singleton<ChatRoomDataManager>.Instance.waitingPack;
            // Hero types outside these four keep the sprite the icon had before.
            switch ( pack.SenderHeroType )
            {
                case HeroType.Archer:
                    this.heroHeadIcon.spriteName = "ding_2_3";
                    break;
                case HeroType.Warrior:
                    this.heroHeadIcon.spriteName = "ding_2_2";
                    break;
                case HeroType.Mage:
                    this.heroHeadIcon.spriteName = "ding_2_4";
                    break;
                case HeroType.Knight:
                    this.heroHeadIcon.spriteName = "ding_2_1";
                    break;
            }
            string packType = string.Empty;
            switch (pack.RedPackType)
            {
                case RedPackTypeEnum.small:
                    packType = "小";
                    break;
                case RedPackTypeEnum.middle:
                    packType = "中";
                    break;
                case RedPackTypeEnum.large:
                    packType = "大";
                    break;
            }
            this.nameLabel.text = pack.SenderName+" 的" + packType + "红包";
            this.contentLabel.text = pack.Content;

            // MyDiamondCount picks one of three states: 0 shows the pack-over tag, -1 shows the
            // timeZeroLabel tag, and any other value shows the player's share.
            if (pack.MyDiamondCount == 0)
            {
                this.myDiamond.SetActive( false );
                this.packEndTag.SetActive( true );
                this.tooManyTag.SetActive( false );
            }
            else if (pack.MyDiamondCount == -1)
            {
                this.myDiamond.SetActive( false );
                this.packEndTag.SetActive( false );
                this.tooManyTag.SetActive( true );
            }
            else
            {
                this.myDiamond.SetActive( true );
                this.packEndTag.SetActive( false );
                this.tooManyTag.SetActive( false );
                // The collect request goes out only while isDiamondGet is false; as RefreshUI runs
                // on each open, it is sent again on every open until that flag changes.
                if (pack.isDiamondGet == false)
                {
                    //领取钻石，还需领取的钻石
                    Singleton<ChatRoomDataManager>.Instance.GetRedPackDiamond( pack.RedPackID, pack.MyDiamondCount );
                } 
            }

            // E.g. 3 of 10 takers and 150 of 500 diamonds gives 已领取3/10个, 共150/500钻石.
            this.statusLabel.text = "已领取" + pack.curAttenderCount.ToString() + "/" + pack.AttenderTotal.ToString() + "个, 共" + pack.curDiamondOut.ToString() + "/" + pack.RedPackTotal.ToString() + "钻石";

            this.RefreshLogScroll();

        }

        private void RefreshLogScroll()
        {
            List<LoopItemData> list = new List<LoopItemData>();
            // The log list is read from waitingPack at refresh time, so it shows the pack as of
            // this open.
            List<LuckyPackLog> LogList = Singleton<ChatRoomDataManager>.Instance.waitingPack.LogList;
            for (int i = 0; i < LogList.Count; i++)
            {
                RedPackLogData item = new RedPackLogData(LogList[i]);
                list.Add(item);
            }
            this.logScrollView.gameObject.GetComponent<FensaVel.UI.LoopScrollView>().CommonInitOrReset(list, OnInitMemberData);
        }

        /// <summary>
        /// Fills a log row by finding its children named name and diamondNumLabel on every call;
        /// the row prefab must contain both.
        /// </summary>
        private void OnInitMemberData(LoopItemObject member, LoopItemData itemData)
        {
            RedPackLogData RedPackLogData1 = itemData as RedPackLogData;
            string Name = RedPackLogData1.packData.Name;
            string Diamond = RedPackLogData1.packData.DiamondNum.ToString();

            GameObject temp = member.widget.gameObject;
            MMUIHelper.FindDeepChild( temp, "name" ).gameObject.GetComponent<UILabel>().text = Name;
            MMUIHelper.FindDeepChild( temp, "diamondNumLabel" ).gameObject.GetComponent<UILabel>().text = Diamond;
        }
    }
}
