/*
 * Lists every genius in two columns: first the ones the hero owns, then, below a divider, the ones
 * not owned, sorted by GeniusComparer. SetUnlockedGeniusUI rebuilds the whole list each time by
 * destroying the old children and creating one prefab per genius. It runs when the window opens,
 * and on the "GainNewGenius" and "GeniusLevelUp" data events while the object is active. The
 * "Data" listener is added in InitEventListener and removed in RemoveEventListener.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class GeniusHandBookWindowUI : MMUIBaseWindow
    {
        GameObject btn_back;
        UIScrollView geniusSrollView;
        Transform itemParent;
        GameObject cutOff;

        [SerializeField]
        GameObject geniusItemPrefab;

        /// <summary>
        /// Layout: x of the left and right columns, y of the first row, and the vertical step
        /// between rows.
        /// </summary>
        float xlCor = -175.0f;
        float xrCor = 175.0f;
        float yCor = 259.0f;
        float deltaY = -175.0f;

        /// <summary>
        /// Geniuses that can level up come first. Between two that are locked and cannot level up,
        /// the one with more fragments in the hero's GeniusFragList comes first. Every other pair
        /// counts as equal.
        /// </summary>
        public class GeniusComparer : IComparer<GeniusInfo>
        {
            public int Compare(GeniusInfo x, GeniusInfo y)
            {
                if(x.IsLevelUpAvailable && !y.IsLevelUpAvailable)
                {
                    return -1;
                }
                else if(!x.IsLevelUpAvailable && y.IsLevelUpAvailable)
                {
                    return 1;
                }
                else if(!x.IsUnlocked && !x.IsLevelUpAvailable && !y.IsUnlocked && !y.IsLevelUpAvailable)
                {
                    // Negated so the sort runs in descending order: 7 fragments for x and 3 for y
                    // gives -(1) = -1, so x comes first.
                    return -((int)User.Me.CurHero.GeniusFragList[x.Id]).CompareTo((int)User.Me.CurHero.GeniusFragList[y.Id]);
                }
                else
                {
                    return 0;
                }
            }
        }

        public void EventHandler(string key, Hashtable hash)
        {
            if (gameObject.activeSelf)
            {
                if (key == "GainNewGenius" || key == "GeniusLevelUp")
                {
                    SetUnlockedGeniusUI();
                }
            }
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_back).onClick = BackToGeniusWindow;
        }

        public override void InitEventListener()
        {
            base.InitEventListener();
            Singleton<MessageManager>.Instance.AddListener(EventHandler, "Data");
        }

        public override void RemoveEventListener()
        {
            base.RemoveEventListener();
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            SetUnlockedGeniusUI();
        }

        public override void LoadContent()
        {
            base.LoadContent();
            btn_back = MMUIHelper.FindDeepChild(this.gameObject, "btn_back").gameObject;
            geniusSrollView = MMUIHelper.FindDeepChild<UIScrollView>(this.gameObject, "geniusPanel");

            cutOff = MMUIHelper.FindDeepChild (this.gameObject, "cutoff").gameObject;

            itemParent = MMUIHelper.FindDeepChild(geniusSrollView.gameObject, "itemParent");
        }

        public void SetUnlockedGeniusUI()
        {
            List<GeniusInfo> unlockedList = User.Me.CurHero.GeniusList;

            List<GeniusInfo> lockedGeniusList = new List<GeniusInfo>();
            foreach (GeniusInfo geniusInfo in Singleton<GeniusManager>.Instance.AllGeniusList)
            {
                if(!User.Me.CurHero.ContainsGenius(geniusInfo))
                {
                    lockedGeniusList.Add(geniusInfo);
                }
            }

            // List.Sort is not stable, so pairs the comparer calls equal can end up in any order.
            lockedGeniusList.Sort(new GeniusComparer());

            int index = 0;
            int yindex = 0;
            int xindex = 0;
            float currentX = 0.0f;
            float currentY = 0.0f;
			// Clears the previous items so a repeated refresh does not stack duplicates.
			MMUIHelper.DestroyAllChildren(itemParent);
            foreach (GeniusInfo geniusInfo in unlockedList)
            {
                GameObject singleItem = GameObject.Instantiate(geniusItemPrefab) as GameObject;

                GeniusBookSingleUI itemUi = singleItem.GetComponent<GeniusBookSingleUI>();
                itemUi.SetGeniusInfo(geniusInfo);
                singleItem.transform.SetParent (itemParent);
                // Index i goes to row i / 2 and column i % 2; for example, index 3 lands at x 175,
                // y 259 - 175 = 84.
                yindex =  index / 2;
                xindex = index % 2;

                currentX = (xindex == 0) ? xlCor : xrCor;
                currentY = yCor + deltaY * yindex;

                singleItem.transform.localPosition = new Vector3(currentX, currentY, 0.0f);
                singleItem.transform.localScale = Vector3.one;
                singleItem.transform.localRotation = Quaternion.identity;
                index++;
            }
            cutOff.SetActive (true);
            // The divider sits 108 below the last owned item's y, so a last owned row at y 84 puts
            // it at -24. currentY stays 0 only when nothing is owned, and then the divider sits at
            // y 345.
            cutOff.transform.localPosition = currentY == 0.0f ? new Vector3(0.0f, 345.0f, 0.0f) : new Vector3 (0.0f, (currentY - 108.0f), 0.0f);
            // An odd count leaves the last row half full, so skipping one index starts the unowned
            // items on a new row.
            if(index % 2 == 1)
            {
                index += 1;
            }
            foreach (GeniusInfo geniusInfo in lockedGeniusList)
            {
                GameObject singleItem = GameObject.Instantiate(geniusItemPrefab) as GameObject;

                GeniusBookSingleUI itemUi = singleItem.GetComponent<GeniusBookSingleUI>();
                itemUi.SetGeniusInfo(geniusInfo);
                singleItem.transform.SetParent (itemParent);
                yindex =  index / 2;
                xindex = index % 2;

                currentX = (xindex == 0) ? xlCor : xrCor;
                currentY = yCor + deltaY * yindex;

                // Unowned items are shifted 35 further down to leave room for the divider.
                singleItem.transform.localPosition = new Vector3(currentX, currentY - 35.0f, 0.0f);
                singleItem.transform.localScale = Vector3.one;
                singleItem.transform.localRotation = Quaternion.identity;
                index++;
            }
            // The divider is hidden when no unowned items follow it.
            if(lockedGeniusList.Count == 0)
            {
                cutOff.SetActive (false);
            }
        }

        void BackToGeniusWindow(GameObject button)
        {
            Singleton<MMUIManager>.Instance.OpenWindow("GeniusWindow");
        }
        
    }
}
