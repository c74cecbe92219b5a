/*
 * Runs the mail box window. Opening it asks MailBoxManager for server data, and "RecieveAMail" or
 * "ZeroMail" messages on the "Data" channel redraw it while it is active. RefreshMailBoxUI wraps
 * CurrentMailDataList as MailShowData rows for the LoopScrollView and then toggles the empty-mail
 * notice.
 */
using IxdeZo.Data;
using FensaVel.UI;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

namespace IxdeZo.UI
{
	public class MailBoxWindowUI : MMUIBaseWindow
	{
		#region

		public GameObject MailDataColumn;

		private GameObject ItemParent;
		private GameObject CloseButton;
		private GameObject RecieveAllButton;

		private LoopScrollView ScrollContent;
		private GameObject EmptyInfo;
		#endregion

		List<GameObject> MailDataObjectList = new List<GameObject>();

		#region 事件

		public void Register(string type)
		{
			MessageManager.Instance.AddListener(EventHandler, type);
		}

		public void Obsolete()
		{
		}

		public void EventHandler(string key, Hashtable hash)
		{
			if (key == "RecieveAMail" && gameObject.activeSelf)
			{
				RefreshMailBoxUI();
			}
			if (key == "ZeroMail" && gameObject.activeSelf)
			{
				RefreshMailBoxUI();
			}
		}
		#endregion

		public override void OnInitialize()
		{
			base.OnInitialize();
			Register("Data");
			UIEventListener.Get(RecieveAllButton).onClick = OnRecieveAllButtonClick;
			UIEventListener.Get(CloseButton).onClick = OnCloseButtonClick;
		}

		public override void OnDestroy()
		{
			MessageManager.Instance.RemoveListener(EventHandler, "Data");
			base.OnDestroy();
		}

		public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
		{
			base.OnWindowOpen(hash, windowInfoData);
			// Opening does not redraw the list; only EventHandler calls RefreshMailBoxUI.
			MailBoxManager.Instance.AskForServerData();
		}

		void OnCloseButtonClick(GameObject button)
		{
			MMUIManager.Instance.CloseWindow("MailBoxPopup");
		}

		void OnRecieveAllButtonClick(GameObject button)
		{
			MailBoxManager.Instance.TryReceiveAllMails();
		}

		public override void LoadContent()
		{
			CloseButton = MMUIHelper.FindDeepChild(gameObject, "CloseButton").gameObject;
			RecieveAllButton = MMUIHelper.FindDeepChild(gameObject, "RecieveAllButton").gameObject;
			ItemParent = MMUIHelper.FindDeepChild(gameObject, "ItemParent").gameObject;
			ScrollContent = MMUIHelper.FindDeepChild<LoopScrollView>(gameObject, "MailBoxScroll");
			EmptyInfo = MMUIHelper.FindDeepChild(gameObject, "EmptyInfo").gameObject;
		}

		public void RefreshMailsInScroll()
		{
			List<LoopItemData> MailDataInScroll = new List<LoopItemData>();
			List<MailData> tempList = new List<MailData>();

			tempList = MailBoxManager.Instance.CurrentMailDataList;
			// Reverses the manager's order: a list [A, B, C] is shown as C, B, A.
			for (int iCount = tempList.Count - 1; iCount >= 0; iCount--)
			{
				MailShowData mailData = new MailShowData(tempList[iCount]);
				MailDataInScroll.Add(mailData);
			}
			// OnInitMailsInScrollData is passed along as the callback that binds a row widget to
			// its MailShowData.
			ScrollContent.CommonInitOrReset(MailDataInScroll, OnInitMailsInScrollData);
		}

		private void OnInitMailsInScrollData(LoopItemObject mailColumn, LoopItemData itemData)
		{
			// The cast holds because RefreshMailsInScroll only adds MailShowData items.
			MailShowData data = itemData as MailShowData;
			MailColumnUI mcUI = mailColumn.widget.GetComponent<MailColumnUI>();
			mcUI.InitializeMailColumn(data.thisMail);
		}
		public void RefreshMailBoxUI()
		{
			RefreshMailsInScroll();
			// Hiding first and showing only for an empty list keeps the notice in step with the
			// current count on every refresh.
			EmptyInfo.SetActive(false);
			if (MailBoxManager.Instance.CurrentMailDataList.Count == 0)
			{
				EmptyInfo.SetActive(true);
			}
		}
	}
}
