/*
 * Lists the gems the player can set into one equipment slot, beside a widget showing the gem now
 * in that slot. OnWindowOpen reads the equipment position, slot id and gem from the hash and
 * redraws both parts. The list keeps bag entries with a count above zero, keeps only Common gems
 * unless the position is Weapon, and sorts them. From OnInitialize until OnDestroy the window
 * listens to "Data" messages; EquipJewel and UnEquipJewel redraw both parts while the window's
 * object is active. Each list row gets the same position and slot id as the current-gem widget.
 */
using UnityEngine;
using System.Collections;
using IxdeZo.Data;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using FensaVel.UI;
using System.Linq;
using System;

/// <summary>
///   文 件 名： ChooseJewelPopup.cs
///   功能描述： 选择即将装备上的宝石弹出框。
/// </summary>

namespace IxdeZo.UI
{
    public class ChooseJewelPopup : MMUIBaseWindow
    {
        private GameObject btn_close;
        private LoopScrollView jewelLoop;
        private ChangeJewelItem curJewel;

        private JewelBaseInfo thisJewel;

        /// <summary>
        /// Picks the list filter: only Weapon positions accept gems other than Common.
        /// </summary>
        private EquipPos thisPos;

        /// <summary>
        /// Slot index within the position, passed to the current-gem widget and to every list row.
        /// </summary>
        private int PosId;

        public override void LoadContent()
        {
            base.LoadContent();
            btn_close = gameObject.FindDeepChild("btn_close").gameObject;
            jewelLoop = gameObject.FindDeepChild<LoopScrollView>("contentPanel");
            curJewel = gameObject.FindDeepChild<ChangeJewelItem>("curJewel");
        }

        /// <summary>
        /// Called with "Data" in OnInitialize; OnDestroy removes the listener for that same type.
        /// </summary>
        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
        }

        public void Obsolete()
        {
        }

        public void EventHandler(string key, Hashtable hash)
        {
            // Messages that arrive while the popup is hidden are dropped; the views catch up only
            // when the popup is next opened with a "Jewel" key.
            if (gameObject.activeSelf)
            {
                switch (key)
                {
                    case "EquipJewel":
                        RefreshCurJewel();
                        RefreshAvailableJewels();
                        break;
                    case "UnEquipJewel":
                        RefreshCurJewel();
                        RefreshAvailableJewels();
                        break;
                }
            }
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // Each key is optional; a missing one keeps the value left by the previous opening,
            // because the window object keeps its fields.
            if (hash.Contains("EquipPos"))
            {
                thisPos = (EquipPos) hash["EquipPos"];
            }
            if (hash.Contains("PosId"))
            {
                PosId = (int) hash["PosId"];
            }
            // Only this key triggers a redraw, so an opening without "Jewel" leaves both views as
            // they were last drawn.
            if (hash.ContainsKey("Jewel"))
            {
                thisJewel = hash["Jewel"] as JewelBaseInfo;
                RefreshCurJewel();
                RefreshAvailableJewels();
            }
        }

        public override void OnDestroy()
        {
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
            base.OnDestroy();
        }

        private void RefreshCurJewel()
        {
            curJewel.SetGeniusInfo(thisPos, PosId);
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            #region 为按钮赋值
            UIEventListener.Get(btn_close).onClick = ClosePage;
            #endregion
            Register("Data");
        }

        private void ClosePage(GameObject button)
        {
            Singleton<MMUIManager>.Instance.CloseWindow("ChooseJewelPopup");
        }

        private void RefreshAvailableJewels()
        {
            //循环滚动列表数据
            List<LoopItemData> lds = new List<LoopItemData>();

            List<JewelBaseInfo> av_jewelList = new List<JewelBaseInfo>();
            // JewelsBag maps gem id to count. For example, bag {3: 2, 5: 0, 7: 1} gives gems 3 and
            // 7; id 5 is skipped.
            foreach (KeyValuePair<ObscuredInt, ObscuredInt> keyValuePair in Singleton<JewelManager>.Instance.JewelsBag)
            {
                if ((int) keyValuePair.Value > 0)
                {
                    av_jewelList.Add(Singleton<JewelManager>.Instance.AllJewelList[keyValuePair.Key]);

                }
                
            }
            // Continuing the example, at a non-Weapon position gem 7 is dropped unless its type is
            // Common.
            if (thisPos != EquipPos.Weapon)
            {
                av_jewelList = av_jewelList.FindAll(t => t.ThisJewelType == JewelType.Common);
            }
            av_jewelList.Sort(new JewelBaseInfo.JewelComparer());

            for (int i = 0; i < av_jewelList.Count; i++)
            {
                JewelBaseInfo jewelInfo = av_jewelList[i];

                LoopItemData jewelData = new ChangeJewelItem.ChangeJewelItemData(jewelInfo);
				lds.Add(jewelData);
            }


       
            // The loop list calls OnInitGeniusData to bind each row widget to its data item.
            jewelLoop.CommonInitOrReset(lds, OnInitGeniusData);

        }

        private void OnInitGeniusData(LoopItemObject jewelObj, LoopItemData itemData)
        {
            // Items come only from RefreshAvailableJewels, which builds ChangeJewelItemData, so
            // this cast succeeds.
            ChangeJewelItem.ChangeJewelItemData cijData = itemData as ChangeJewelItem.ChangeJewelItemData;
            ChangeJewelItem jewel = jewelObj.widget.GetComponent<ChangeJewelItem>();

            jewel.SetGeniusInfo(cijData.JewelData, thisPos, PosId);
        }
    }
}
