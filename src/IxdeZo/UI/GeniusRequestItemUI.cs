/*
 * Shows one guild member's request for genius fragments and lets the player send one. InitItem
 * fills the labels, icon, frame and progress bar from a GeniusGiftRequestData and keeps that data
 * in thisData. OnSendButtonClick checks thisData before calling
 * GuildDataManager.TrySendAGeniusFrag. Awake finds the children by name and wires the send button.
 */
using UnityEngine;
using IxdeZo.UI;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class GeniusRequestItemUI : MonoBehaviour
    {
        UILabel name;
        UILabel ProgressLabel;
        UILabel myFragLabel;
        UILabel geniusNameLabel;
        GameObject btn_sendGift;
        UISprite fillamount;
        UISprite geniusIcon;
        UISprite geniusLine;

        /// <summary>
        /// Set at the end of InitItem and read by every check in OnSendButtonClick.
        /// </summary>
        public GeniusGiftRequestData thisData;

        void Awake()
        {
            LoadContent();
            UIEventListener.Get(btn_sendGift).onClick = OnSendButtonClick;
            
        }

        private void LoadContent()
        {
            name = MMUIHelper.FindDeepChild(this.gameObject, "name").gameObject.GetComponent<UILabel>();
            ProgressLabel = MMUIHelper.FindDeepChild(this.gameObject, "explabel").gameObject.GetComponent<UILabel>();
            myFragLabel = MMUIHelper.FindDeepChild(this.gameObject, "geniusCount").gameObject.GetComponent<UILabel>();
            btn_sendGift = MMUIHelper.FindDeepChild(this.gameObject, "btn_send").gameObject;
            geniusIcon = MMUIHelper.FindDeepChild(this.gameObject, "icon").gameObject.GetComponent<UISprite>();
            geniusLine = MMUIHelper.FindDeepChild(this.gameObject, "K").gameObject.GetComponent<UISprite>();
            fillamount = MMUIHelper.FindDeepChild(this.gameObject, "fillbar").gameObject.GetComponent<UISprite>();
            geniusNameLabel = MMUIHelper.FindDeepChild(this.gameObject, "geniusName").gameObject.GetComponent<UILabel>();
        }

        //初始化
        public void InitItem(GeniusGiftRequestData data)
        {
            // How many fragments the local hero holds for the requested genius.
            var fragCount = (int)User.Me.CurHero.GeniusFragList[data.GeniusID];
            // 10 stays only if the id matches no genius in either list. When the hero owns the
            // genius, the later loop over its GeniusList overrides the value taken from
            // AllGeniusList.
            var requireFragCount = 10;
            //需要碎片数（可能未升级）
            foreach (GeniusInfo genius in Singleton<GeniusManager>.Instance.AllGeniusList)
            {
                if (genius.Id == data.GeniusID)
                {
                    requireFragCount = (int)genius.unlockNextLevelHonour;
                }
            }
            foreach (GeniusInfo genius in User.Me.CurHero.GeniusList)
            {
                if (genius.Id == data.GeniusID)
                {
                    requireFragCount = (int)genius.unlockNextLevelHonour;
                }
            }




            geniusNameLabel.text = Singleton<GeniusManager>.Instance.GetGeniusInfoById(data.GeniusID).GeniusName;
            name.text = data.MemberName;
            ProgressLabel.text = data.CurNumber.ToString() + "/" + data.TotalNeedNumber.ToString();
            myFragLabel.text = fragCount.ToString() + "/" + requireFragCount.ToString();
            // A requirement of -1 shows "MAX" instead of a number; for example, 12 fragments shows
            // "12/MAX".
            if (requireFragCount == -1)
                myFragLabel.text = fragCount.ToString() + "/MAX";

            geniusIcon.spriteName = GeniusUIUtil.GetGeniusIconSprite(Singleton<GeniusManager>.Instance.GetGeniusInfoById(data.GeniusID));

            geniusLine.spriteName = GeniusUIUtil.GetGeniusFrameSprite(Singleton<GeniusManager>.Instance.GetGeniusInfoById(data.GeniusID));

            // The normal sprite is set first and swapped for the grey one below when the request
            // can take no more gifts.
            btn_sendGift.GetComponent<UISprite>().spriteName = "kuang_button_4";
            btn_sendGift.GetComponent<UIButton>().normalSprite = "kuang_button_4";

            // The float cast avoids integer division; for example, 3 of 5 gives 0.6.
            fillamount.fillAmount = (int)data.CurNumber / (float)(int)data.TotalNeedNumber;

            //灰色
            if ((int)data.MyGiftTimeRemain == 0 || (int)data.CurNumber >= (int)data.TotalNeedNumber)
            {
                btn_sendGift.GetComponent<UISprite>().spriteName = "kuang_button_4_1";
                btn_sendGift.GetComponent<UIButton>().normalSprite = "kuang_button_4_1";
            }

            thisData = data;



        }

        /// <summary>
        /// The checks run in this order: gifts left, whether the request is the player's own,
        /// whether it is already full, and whether the player has a fragment. Each failure shows
        /// its own message and stops. When all checks pass, it calls GuildDataManager with the
        /// request, the genius, the member's UUID and the genius's GiftNum.
        /// </summary>
        void OnSendButtonClick(GameObject btn)
        {
            if ((int)thisData.MyGiftTimeRemain == 0)
            {
                MessageHelper.ShowShortMessage(new string[] { "你对该请求的赠送次数已用完" });
                return;
            }

            // The player's own request is detected by comparing names.
            if(thisData.MemberName == User.Me.CurHero.UserHeroName)
            {
                MessageHelper.ShowShortMessage(new string[] { "不能给自己赠送碎片！"});
                return;
            }

            if ((int)thisData.CurNumber >= (int)thisData.TotalNeedNumber)
            {
                MessageHelper.ShowShortMessage(new string[] { "该请求已经被赠送满额" });
                return;
            }

            if ((int)User.Me.CurHero.GeniusFragList[thisData.GeniusID] < 1)
            {
                MessageHelper.ShowShortMessage(new string[] { "你的碎片不足！" });
                return;
            }
            Singleton<GuildDataManager>.Instance.TrySendAGeniusFrag(thisData.RequestID, thisData.GeniusID, thisData.MemberUUID, (int)Singleton<GeniusManager>.Instance.GetGeniusInfoById(thisData.GeniusID).GiftNum);
        }
    }
}
