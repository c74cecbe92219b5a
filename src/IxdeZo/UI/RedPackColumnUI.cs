/*
 * Lays out one chat row for a red-pack result: the sender name colored by hero type, a VIP medal
 * placed just right of the name, a content bubble sized from the emotion label's measured text,
 * and, for red-pack lines, a RedPackMsgUI widget inside the bubble that makes the bubble and row
 * taller. Awake caches the child objects and InitializeChatColumn fills the row for one
 * ChatLineData. Because a row can be filled again, it first clears earlier children and message
 * widgets.
 */
using System;
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
	public class RedPackColumnUI : MonoBehaviour
	{
        private GameObject senderName;
        private GameObject senderMedal;
		private GameObject contentK;
		public GameObject contentLabel;
        private GameObject vipLabel;
        public GameObject redPackMsg;

        /// <summary>
        /// Kept so the name click can read the sender's UUID after the row is filled.
        /// </summary>
        private ChatLineData thisChatData;

        /// <summary>
        /// X position of the name's anchor, used as the base when placing the medal after the name.
        /// </summary>
        int SenderNameAnchorX = -320; //名字
        int MaxContentKAnchorX = 300; //内容背景

		private void Awake()
		{
            LoadContent();
		}

		public void LoadContent()
        {
            this.senderName = MMUIHelper.FindDeepChild(gameObject, "SenderName").gameObject;
            this.senderMedal = MMUIHelper.FindDeepChild(gameObject, "Medal").gameObject;
            this.contentK = MMUIHelper.FindDeepChild(gameObject, "ContentK").gameObject;
            this.contentLabel = MMUIHelper.FindDeepChild(gameObject, "ContentLabel").gameObject;
            this.vipLabel = MMUIHelper.FindDeepChild(gameObject, "VipLabel").gameObject;
            UIEventListener.Get(this.senderName).onClick = OnSenderNameClick;
		}

        /// <summary>
        /// Bubble and medal sprites go one step above rootDepth and all labels two steps, so text
        /// draws over them; rootDepth 10 gives sprites 11 and labels 12.
        /// </summary>
        public void UpdateDepth( int rootDepth )
        {
            this.senderName.GetComponent<UILabel>().depth = rootDepth + 2;
            this.senderMedal.GetComponent<UISprite>().depth = rootDepth + 1;
            this.contentK.GetComponent<UISprite>().depth = rootDepth + 1;
            this.contentLabel.GetComponent<UILabel>().depth = rootDepth + 2;
            this.vipLabel.GetComponent<UILabel>().depth = rootDepth + 2;
        }

		private void OnSenderNameClick(GameObject button)
		{
			FriendInfo fi = new FriendInfo();
			fi.UUID = thisChatData.SenderUUID;
			Singleton<FriendsManager>.Instance.ShowSimpleInfo(fi, SimpleInfoFrom.ChatRoom);
        }

		public void InitializeChatColumn(ChatLineData chatData)
		{
			thisChatData = chatData;
			// Newlines become spaces so the content is measured and shown as one run of text.
			chatData.Content = chatData.Content.Replace("\n", " ");
			MMUIHelper.DestroyAllChildren(contentLabel.transform);
            this.senderName.GetComponent<UILabel>().text = chatData.SenderName;
			// Hero types outside these four leave the label's earlier color in place.
			switch (chatData.SenderHeroType)
			{
			case HeroType.Archer:
				this.senderName.GetComponent<UILabel>().color = new Color(0.72156864f, 1f, 0.6117647f);
                break;
			case HeroType.Knight:
                this.senderName.GetComponent<UILabel>().color = new Color(1f, 0.91764706f, 0.36862746f);
                break;
			case HeroType.Mage:
                this.senderName.GetComponent<UILabel>().color = new Color(0.36862746f, 0.91764706f, 1f);
                break;
			case HeroType.Warrior:
                this.senderName.GetComponent<UILabel>().color = new Color(1f, 0.44313726f, 0.44313726f);
                break;
			}
            this.senderMedal.SetActive(true);
            // A level of 0 hides the medal; any other level shows it with the text VIP plus the
            // level, e.g. 3 gives VIP3.
            if (chatData.SendUserLevel != 0)
			{
                this.senderMedal.SetActive(true);
                this.vipLabel.GetComponent<UILabel>().text = "VIP" + chatData.SendUserLevel.ToString();
            }
			else
			{
                this.senderMedal.SetActive(false);
			}
            // Medal x is the name anchor plus half the name's text width plus a gap of 5,
            // truncated to int: a name 121 wide gives -320 + 60 + 5 = -255.
            int point_medal = this.SenderNameAnchorX + (int)(this.senderName.GetComponent<UILabel>().TextLength.x / 2) + 5;
            this.senderMedal.transform.localPosition = new Vector3( point_medal, this.senderMedal.transform.localPosition.y, this.senderMedal.transform.localPosition.z );

            int point_rightMax = 410;

            int maxStringWidth = point_rightMax;

            this.contentLabel.GetComponent<UIEmotionLabel>().width = maxStringWidth;

            // ShowEmotionLabel lays out the content, after which the label's own text is emptied;
            // the bubble is then sized from TotalWidth and TotalHeight as they stand after that
            // call.
            this.contentLabel.GetComponent<UIEmotionLabel>().text = chatData.Content;
            this.contentLabel.GetComponent<UIEmotionLabel>().ShowEmotionLabel();
            this.contentLabel.GetComponent<UIEmotionLabel>().text = string.Empty;

            // Bubble padding is 30 in width and 20 in height, and the row sprite is 4 taller than
            // the bubble: text 200 by 40 gives a 230 by 60 bubble and a 64 row.
            this.contentK.GetComponent<UISprite>().width = this.contentLabel.GetComponent<UIEmotionLabel>().TotalWidth + 30;
            this.contentK.GetComponent<UISprite>().height = this.contentLabel.GetComponent<UIEmotionLabel>().TotalHeight + 20;

            this.transform.gameObject.GetComponent<UISprite>().height = this.contentK.GetComponent<UISprite>().height + 4;

            // Passing true also finds inactive widgets, so every message widget left from an
            // earlier fill is destroyed.
            foreach (RedPackMsgUI oldMsg in this.contentK.GetComponentsInChildren<RedPackMsgUI>(true))
            {
                GameObject.Destroy(oldMsg.gameObject);
            }

            if (chatData.chatLineType == ChatLineTypeEnum.redpack)
            {
                GameObject msg = GameObject.Instantiate( this.redPackMsg );
                msg.transform.parent = this.contentK.transform;
                msg.transform.localScale = new Vector3( 1, 1, 1);
                msg.GetComponent<RedPackMsgUI>().Init( chatData );
                // With no content the widget sits near the bubble top and adds 9 to its height;
                // otherwise it goes below the text and adds 34, e.g. text height 40 and a 60
                // bubble put it at -64.2, with bubble 94 and row 144.
                if (chatData.Content == string.Empty)
                {
                    msg.transform.localPosition = new Vector3( 0, -24.2f, 0 );
                    this.contentK.GetComponent<UISprite>().height += 9;
                    this.transform.gameObject.GetComponent<UISprite>().height = this.contentK.GetComponent<UISprite>().height + 50;
                }
                else
                {
                    msg.transform.localPosition = new Vector3( 0, -24.2f - this.contentLabel.GetComponent<UIEmotionLabel>().TotalHeight, 0 );
                    this.contentK.GetComponent<UISprite>().height += 34;
                    this.transform.gameObject.GetComponent<UISprite>().height = this.contentK.GetComponent<UISprite>().height + 50;
                }
                // Red-pack bubbles are widened to at least 450.
                if (this.contentK.GetComponent<UISprite>().width < 450)
                {
                    this.contentK.GetComponent<UISprite>().width = 450;
                }
            }

            this.contentLabel.GetComponent<UIEmotionLabel>().CheckEmotionCut();

            // A line whose sender name equals the current hero's name gets a light blue bubble;
            // all others get white.
            if (thisChatData.SenderName == User.Me.CurHero.UserHeroName)
            {
                contentK.GetComponent<UISprite>().color = new Color( 0.7019608f, 0.827451f, 1f, 1f ) ;
            }
            else
            {
                contentK.GetComponent<UISprite>().color = new Color( 1f, 1f, 1f, 1f );
            }
		}
    }
}
