/*
 * Shows the current chat room's red-pack result lines in a scrolling list. On each window open,
 * RefreshUI titles the popup with the room name and rebuilds the list: every ChatLineData in
 * RedPackResultList is wrapped in a ChatLineScrollData and passed to
 * LoopScrollView.CommonInitOrReset, which calls OnInitMemberData to fill a RedPackColumnUI row per
 * item. OnInitialize reads closeBtn, so LoadContent must have filled it before then.
 */
using System.Collections;
using System.Collections.Generic;
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
	public class RedPackCheckPopup : MMUIBaseWindow
	{
		private GameObject closeBtn;

		private UILabel titleLabel;

		private LoopScrollView packScroll;

		public override void OnInitialize()
		{
			base.OnInitialize();
			UIEventListener.Get(this.closeBtn).onClick = OnCloseBtnClick;
		}

		public override void OnWindowOpen(global::System.Collections.Hashtable hash, MMUIWindowInfo windowInfoData)
		{
			base.OnWindowOpen(hash, windowInfoData);
			this.RefreshUI();
		}

		public override void LoadContent()
		{
			this.titleLabel = MMUIHelper.FindDeepChild(gameObject, "titleLabel").gameObject.GetComponent<UILabel>();
			this.closeBtn = MMUIHelper.FindDeepChild(gameObject, "closebtn").gameObject;
			this.packScroll = MMUIHelper.FindDeepChild(gameObject, "redpackScroll").gameObject.GetComponent<LoopScrollView>();
		}

		private void OnCloseBtnClick(GameObject btn)
		{
			Singleton<MMUIManager>.Instance.CloseWindow("RedPackCheckPopup");
		}

		public void RefreshUI()
		{
			// The title is rebuilt from CurrentRoomData on every open, so it follows the room the
			// player is in now.
			this.titleLabel.text = Singleton<ChatRoomDataManager>.Instance.CurrentRoomData.RoomName + " 的剩余红包";
            this.RefreshResultScroll();
		}

		private void RefreshResultScroll()
		{
			List<LoopItemData> list = new List<LoopItemData>();
			List<ChatLineData> redPackResultList = Singleton<ChatRoomDataManager>.Instance.RedPackResultList;
			for (int i = 0; i < redPackResultList.Count; i++)
			{
				ChatLineScrollData item = new ChatLineScrollData(redPackResultList[i]);
				list.Add(item);
			}
			this.packScroll.gameObject.GetComponent<FensaVel.UI.LoopScrollView>().CommonInitOrReset(list, OnInitMemberData);
		}

		private void OnInitMemberData(LoopItemObject member, LoopItemData itemData)
		{
			ChatLineScrollData chatLineScrollData = itemData as ChatLineScrollData;
			RedPackColumnUI component = member.widget.GetComponent<RedPackColumnUI>();
			// Assumes every item built by RefreshResultScroll is a ChatLineScrollData and every
			// row prefab carries a RedPackColumnUI.
			component.InitializeChatColumn(chatLineScrollData.thisLine);
		}
    }
}
