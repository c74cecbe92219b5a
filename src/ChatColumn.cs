/*
 * Lays out one chat row. Awake caches the child objects and hooks up the sender-name click,
 * UpdateDepth stacks their draw depths, and InitializeChatColumn fills the row from a
 * ChatLineData. Layout runs from left to right: the name's width places the medal, the medal
 * places the bubble, and the space left up to a fixed right edge becomes the text width. The
 * stored line is read again when the name is clicked, to look up the sender.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using IxdeZo.UI;
using System;

public class ChatColumn : MonoBehaviour
{
	/// <summary>
	/// 消息来源的名字
	/// </summary>
	GameObject senderName;
	/// <summary>
	/// Medal beside the name, shown only when the sender's level is above zero.
	/// </summary>
	GameObject senderMedal;
	/// <summary>
	/// 消息背景
	/// </summary>
	GameObject contentK;
	/// <summary>
	/// 消息的内容
	/// </summary>
	public GameObject contentLabel;
    /// <summary>
    /// VIP等级
    /// </summary>
    GameObject vipLabel;
    public GameObject redPackMsg;
	/// <summary>
	/// 如果名字靠左 显示靠左的位置
	/// </summary>
	int SenderNameAnchorX = -320;
	/// <summary>
	/// Right edge of the bubble area; the text width is this minus the bubble's starting X.
	/// </summary>
	int MaxContentKAnchorX = 300;

	/// <summary>
	/// Line shown by this row, kept so that the name click can read the sender's UUID.
	/// </summary>
	ChatLineData thisChatData;
	/// <summary>
	/// Caches the parts by child name once; every other method uses these fields, so they rely on
	/// Awake having run.
	/// </summary>
	void Awake()
	{
		senderName = MMUIHelper.FindDeepChild(gameObject, "SenderName").gameObject;
		senderMedal = MMUIHelper.FindDeepChild(gameObject, "Medal").gameObject;
		contentK = MMUIHelper.FindDeepChild(gameObject, "ContentK").gameObject;
		contentLabel = MMUIHelper.FindDeepChild(gameObject, "ContentLabel").gameObject;
		vipLabel = MMUIHelper.FindDeepChild(gameObject, "VipLabel").gameObject;
		UIEventListener.Get(senderName).onClick = OnSenderNameClick;
	}

	/// <summary>
	/// Name, medal and bubble draw one step above the row root, and both labels one step above
	/// those, so the text lands over the bubble. Example: root 10 gives 11 and 12.
	/// </summary>
	public void UpdateDepth(int rootDepth)
	{
		senderName.GetComponent<UILabel>().depth = rootDepth + 1;
		senderMedal.GetComponent<UISprite>().depth = rootDepth + 1;
		contentK.GetComponent<UISprite>().depth = rootDepth + 1;
		contentLabel.GetComponent<UILabel>().depth = rootDepth + 2;
        vipLabel.GetComponent<UILabel>().depth = rootDepth + 2;
	}

	void OnSenderNameClick(GameObject button)
	{
		// Only the UUID is filled in; the friends manager gets this bare record to show the
		// sender.
		FriendInfo friendinfo = new FriendInfo();
		friendinfo.UUID = thisChatData.SenderUUID;

        Singleton<FriendsManager>.Instance.ShowSimpleInfo(friendinfo, FriendOPType.Chat);//点击某个聊天昵称，在聊天栏显示玩家信息。
	}

	public void InitializeChatColumn(ChatLineData chatData)
	{
		thisChatData = chatData;
		// Line breaks become spaces so each message reads as one run of text; this also changes
		// the data object that was passed in.
		chatData.Content = chatData.Content.Replace("\n", " ");
		// Clears anything built inside the label by an earlier use of this row.
		MMUIHelper.DestroyAllChildren(contentLabel.transform);
		senderName.GetComponent<UILabel>().text = chatData.SenderName;
		// Name color follows the sender's hero type. The button's default color is set too, so the
		// name keeps that color when not pressed. Other types keep whatever color the row already
		// had.
		switch (chatData.SenderHeroType)
		{
			case HeroType.Knight:
				senderName.GetComponent<UILabel>().color = new Color(1, 0.91764706f, 0.36862746f);
				senderName.GetComponent<UIButton>().defaultColor = new Color(1, 0.91764706f, 0.36862746f);
				break;
			case HeroType.Archer:
				senderName.GetComponent<UILabel>().color = new Color(0.72156864f, 1, 0.6117647f);
				senderName.GetComponent<UIButton>().defaultColor = new Color(0.72156864f, 1, 0.6117647f);
				break;
			case HeroType.Mage:
				senderName.GetComponent<UILabel>().color = new Color(0.36862746f, 0.91764706f, 1);
				senderName.GetComponent<UIButton>().defaultColor = new Color(0.36862746f, 0.91764706f, 1);
				break;
			case HeroType.Warrior:
				senderName.GetComponent<UILabel>().color = new Color(1, 0.44313726f, 0.44313726f);
				senderName.GetComponent<UIButton>().defaultColor = new Color(1, 0.44313726f, 0.44313726f);
				break;

			default:
				break;
		}

		
        senderMedal.SetActive(true);
		// A level above zero shows the medal with a VIP label; otherwise the medal is hidden.
		if (chatData.SendUserLevel > 0)
		{
			senderMedal.SetActive(true);
			vipLabel.GetComponent<UILabel>().text = "VIP" + chatData.SendUserLevel.ToString();
		}
		else
		{
			senderMedal.SetActive(false);
		}
		
        // Medal X is the name anchor plus half the measured name width plus 5. Example: a name 100
        // wide gives -320 + 50 + 5 = -265.
        int MedalAnchorX = SenderNameAnchorX + (int)(senderName.GetComponent<UILabel>().TextLength.x / 2) + 5;
		senderMedal.transform.localPosition = new Vector3(MedalAnchorX, senderMedal.transform.localPosition.y, senderMedal.transform.localPosition.z);

		// The bubble starts 65 past the medal, or at the medal's spot when the level is zero and
		// no medal shows. In the example that is -200 with a medal or -265 without, leaving 500 or
		// 565 for the text.
		int ContentKAnchorX = MedalAnchorX + 65;
        if (chatData.SendUserLevel == 0)
        {
            ContentKAnchorX -= 65;
        }

		int ContentRemainWidth = MaxContentKAnchorX - ContentKAnchorX;
		contentK.transform.localPosition = new Vector3(ContentKAnchorX, contentK.transform.localPosition.y, contentK.transform.localPosition.z);
		#region 如果内容太长 调整内容的位置
		int length = chatData.Content.Length;
		int width = ContentRemainWidth;
		// The label wraps within the remaining width, and the bubble is then sized from the
		// label's reported TotalWidth and TotalHeight.
		contentLabel.GetComponent<UIEmotionLabel>().width = width;
		contentLabel.GetComponent<UIEmotionLabel>().text = chatData.Content;
		contentLabel.GetComponent<UIEmotionLabel>().ShowEmotionLabel();
		contentLabel.GetComponent<UIEmotionLabel>().text = string.Empty; //一定要加这一句话，原因是方法里面的有个逻辑不正确，把text的初值传到了数组里，但要在后面显示文字说明应把text值为”“
		// The bubble pads the text by 30 across and 20 down, and the row is 4 taller than the
		// bubble.
		contentK.GetComponent<UISprite>().width = contentLabel.GetComponent<UIEmotionLabel>().TotalWidth + 30;
		contentK.GetComponent<UISprite>().height = contentLabel.GetComponent<UIEmotionLabel>().TotalHeight + 20;
		#endregion
		GetComponent<UISprite>().height = contentK.GetComponent<UISprite>().height + 4;
		// Red-packet rows instantiate a fresh child under the bubble on every call; any child left
		// from an earlier use of this row is removed first.
		foreach (RedPackMsgUI oldRedPack in contentK.GetComponentsInChildren<RedPackMsgUI>(true))
		{
			Destroy(oldRedPack.gameObject);
		}
		// The red-packet card sits below the text, or at the top when the text is empty. With
		// text, the bubble and the row grow by 30 to fit the card, and the bubble is widened to at
		// least 450.
		if (chatData.chatLineType == ChatLineTypeEnum.redpack)
		{
			GameObject redpackmsgUI = GameObject.Instantiate(redPackMsg) as GameObject;
			redpackmsgUI.transform.parent = contentK.transform;
			redpackmsgUI.transform.localScale = new Vector3(1f, 1f, 1f);
			redpackmsgUI.GetComponent<RedPackMsgUI>().Init(thisChatData);
			if (chatData.Content == string.Empty)
			{
				redpackmsgUI.transform.localPosition = new Vector3(0, -22.2f, 0);
			}
			else
			{
				redpackmsgUI.transform.localPosition = new Vector3(0, -22.2f - contentLabel.GetComponent<UIEmotionLabel>().TotalHeight, 0);
				contentK.GetComponent<UISprite>().height += 30;
				GetComponent<UISprite>().height = contentK.GetComponent<UISprite>().height + 4;
			}
			if (contentK.GetComponent<UISprite>().width < 450)
			{
				contentK.GetComponent<UISprite>().width = 450;
			}

		}
		contentLabel.GetComponent<UIEmotionLabel>().CheckEmotionCut();
        // A bubble whose sender name equals the current hero's name gets a tint; all others are
        // set back to plain white, so a reused row drops the earlier tint.
        if (thisChatData.SenderName == User.Me.CurHero.UserHeroName)
        {
            contentK.GetComponent<UISprite>().color = new Color(0.7019608f, 0.827451f, 1, 1f);
        }
        else
        {
            contentK.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 1f); 
        }
		
	}
	/// <summary>
	/// 评估字符串的长度
	/// </summary>
	/// <param name="str">字符串</param>
	/// <param name="fontSize">字体大小</param>
	/// <param name="scale">More Letter Less EnglishLetter</param>
	/// <returns></returns>
	int EvaluateStringLength(string str, int fontSize, float scale)
	{
		int numChar = 0;
		int numHan = 0;
		int finalNum = 0;

		char[] charTempArray = str.ToCharArray();
		foreach (char c in charTempArray)
		{
			int ic = (int)c;
			if (ic > 0x4e00 && ic < 0x9fa5)//Han
				numHan++;
			else
				numChar++;
		}

		finalNum = (int)(numChar * 0.55f + numHan);
		return (int)(finalNum * fontSize * scale);
	}
}
