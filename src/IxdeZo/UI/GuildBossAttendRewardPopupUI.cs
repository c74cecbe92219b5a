/*
 * Shows the guild boss attendance reward popup: reward cards, the boss progress bar, the progress
 * gained and the total damage, all taken from the hashtable passed to OnWindowOpen. LoadContent
 * caches widget references, OnInitialize wires the quit button, and OnWindowOpen reads the
 * "RewardList", "progress", "curProgress" and "totalDamage" keys. The list version of
 * GenerateReward sets rewardPanelY's panel position and starts one coroutine per shown reward.
 * Each coroutine waits a staggered delay and then clones the prefab for that reward type under
 * rewardPanel. The quit button and title appear after a fixed delay through SetBtnTrue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;
using IxdeZo.Utils;

namespace IxdeZo.UI
{
	public class GuildBossAttendRewardPopupUI : MMUIBaseWindow
	{
		private GameObject		btn_quit;
		private Transform		rewardPanel;
        private GameObject      bg_title;

        private UILabel         label_title;
        private UILabel         label_more;

        private UISprite        bossProgress;
        private UILabel         label_progress;
        private UILabel         label_damage;
        private UILabel         label_curProgress;

        /// <summary>
        /// Prefab templates cloned per reward: common serves Gold, Diamond, Honour, Melten and
        /// GuildGold, fashion serves both Fashion and FashionReward, and pet serves both Pet and
        /// PetFrag.
        /// </summary>
        public GameObject       common;
        public GameObject       equip;
        public GameObject       genius;
        public GameObject       item;
        public GameObject       fashion;
        public GameObject       pet;

        /// <summary>
        /// X offsets for rewardPanel, chosen by reward count: Position1 for one reward up to
        /// Position4, which is also used for five or more.
        /// </summary>
        public float            Position1;
        public float            Position2;
        public float            Position3;
        public float            Position4;
        /// <summary>
        /// Y of rewardPanel, set in OnWindowOpen before GenerateReward reads it.
        /// </summary>
        private float           rewardPanelY;

        /// <summary>
        /// Each card's x inside the panel is StartX + slot * Distance; with StartX -150 and
        /// Distance 100 the four slots sit at -150, -50, 50 and 150.
        /// </summary>
        public float            StartX;
        public float            Distance;

        public override void OnInitialize()
        {
            base.OnInitialize();

            // btn_quit must already be found by LoadContent when this runs.
            UIEventListener.Get(btn_quit).onClick = ClosePage;
        }

		#region Start
		public override void LoadContent()
		{
			btn_quit = MMUIHelper.FindDeepChild(gameObject, "btn_quit").gameObject;
		    rewardPanel = MMUIHelper.FindDeepChild(gameObject, "rewardPanel");

            bg_title    = MMUIHelper.FindDeepChild(gameObject, "title_bg").gameObject;
            label_title = MMUIHelper.FindDeepChild<UILabel>(bg_title, "label_title");
            label_more  = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_more");

            bossProgress    = MMUIHelper.FindDeepChild<UISprite>(gameObject, "barSprite");
            label_progress  = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_progress");
            label_damage    = MMUIHelper.FindDeepChild<UILabel>(gameObject, "dmgCountLabel");
            label_curProgress = MMUIHelper.FindDeepChild<UILabel>(gameObject, "progressLabel");
		}

        public override void OnWindowOpen(System.Collections.Hashtable hash, MMUIWindowInfo windowInfoData)
		{
			base.OnWindowOpen(hash, windowInfoData);

            // The quit button and title stay hidden until SetBtnTrue runs 0.3 s later, the same
            // moment the first reward card is created.
            btn_quit.gameObject.SetActive(false);
		    bg_title.SetActive(false);

            if (hash.ContainsKey("RewardList"))
            {
                List<CommonRewardData> _theList = hash["RewardList"] as List<CommonRewardData>;

                // More than four rewards turns on the note label, because GenerateReward draws
                // only the first four.
                if (_theList.Count > 4)
                {
                    label_more.text = "（其他物品已送往背包中）";
                    rewardPanelY = -50f;
                    label_more.gameObject.SetActive(true);
                }
                else
                {
                    rewardPanelY = -50f;
                    label_more.gameObject.SetActive(false);
                }

                GenerateReward(_theList);
            }

            int _progress = 0;
            float _showPrg = 0;

            if (hash.ContainsKey("progress"))
            {
                // Keeps one decimal of the percentage by truncation: a progress of 0.4567 gives
                // 456.7, cast to 456, divided to 45.6, shown as "45.6%".
                _progress = (int)(float.Parse(hash["progress"].ToString())*10*100);
                _showPrg = _progress/10f;
                label_progress.text = _showPrg.ToString() + "%";
                // The bar takes the raw fraction, so "progress" is expected to lie between 0 and
                // 1.
                bossProgress.fillAmount = float.Parse(hash["progress"].ToString());
            }
            if (hash.ContainsKey("curProgress"))
            {
                // Same truncation as progress, shown with a leading "+": 0.0123 becomes 12, then
                // "+1.2%".
                int _cur = (int)(float.Parse(hash["curProgress"].ToString())*10*100);
                float _showCur = _cur/10f;
                label_curProgress.text = "+" + _showCur.ToString() + "%";
            }
            if (hash.ContainsKey("totalDamage"))
            {
                label_damage.text = hash["totalDamage"].ToString();
            }
            
            // Invoke finds the method by its name string, so renaming SetBtnTrue breaks this call
            // without a compile error.
            Invoke("SetBtnTrue", 0.3f);
		}

	    public void SetBtnTrue()
	    {
            bg_title.SetActive(true);
            btn_quit.gameObject.SetActive(true);
	    }

	    public override void OnWindowClose(System.Collections.Hashtable hash)
		{
			base.OnWindowClose(hash);
		}

        public void ClosePage(GameObject btn)
        {
            // Closes by window name, which must match the name this popup is opened under.
            Singleton<MMUIManager>.Instance.CloseWindow("GuildBossAttendRewardPopup");
        }

        public void GenerateReward(List<CommonRewardData> theList)
        {
            // Clears cards from an earlier open so they do not stack with the new ones.
            MMUIHelper.DestroyAllChildren(rewardPanel);

            #region 定位
            // Any count above four uses Position4, since at most four cards are placed.
            switch (theList.Count)
            {
                case 1:
                    rewardPanel.localPosition = new Vector3(Position1, rewardPanelY, 0);
                    break;
                case 2:
                    rewardPanel.localPosition = new Vector3(Position2, rewardPanelY, 0);
                    break;
                case 3:
                    rewardPanel.localPosition = new Vector3(Position3, rewardPanelY, 0);
                    break;
                case 4:
                    rewardPanel.localPosition = new Vector3(Position4, rewardPanelY, 0);
                    break;
                default:
                    rewardPanel.localPosition = new Vector3(Position4, rewardPanelY, 0);
                    break;
            }
            #endregion

            // Starts at most four coroutines, passing each its slot index, which sets both its
            // delay and its x position.
            for (int i = 0; i < (theList.Count >= 4 ? 4 : theList.Count); i++)
            {
                StartCoroutine(GenerateReward(theList[i], i));
            }
        }

       public IEnumerator GenerateReward(CommonRewardData theReward, int i)
       {
           // Cards appear one after another: slot 0 at 0.3 s, slot 1 at 0.65 s, slot 2 at 1.0 s
           // and slot 3 at 1.35 s.
           yield return new WaitForSeconds(0.35f * i + 0.3f);
           // Reward types not listed below create nothing, leaving that slot empty.
           switch (theReward.RewardType)
           {
               case CommonRewardType.Gold:
               case CommonRewardType.Diamond:
               case CommonRewardType.Honour:
               case CommonRewardType.Melten:
               case CommonRewardType.GuildGold:
                   GameObject _rewardObj = (GameObject)GameObject.Instantiate(common);
                   // Setting parent keeps the world transform, so scale and position are reset in
                   // local space right after.
                   _rewardObj.transform.parent = rewardPanel.transform;
                   _rewardObj.transform.localScale = Vector3.one;
                   _rewardObj.transform.localPosition = new Vector3(StartX + i * Distance, 0, 0);
                   // The common, equip, genius, item and pet prefabs must carry an IRewardSet
                   // component.
                   _rewardObj.GetComponent<IRewardSet>().SetThisRewardInfo(theReward);
                   break;
               case CommonRewardType.Equip:
                   GameObject _rewardObj1 = (GameObject)GameObject.Instantiate(equip);
                   _rewardObj1.transform.parent = rewardPanel.transform;
                   _rewardObj1.transform.localScale = Vector3.one;
                   _rewardObj1.transform.localPosition = new Vector3(StartX + i * Distance, 0, 0);
                   _rewardObj1.GetComponent<IRewardSet>().SetThisRewardInfo(theReward);
                   break;
               case CommonRewardType.GeniusFrag:
                   GameObject _rewardObj2 = (GameObject)GameObject.Instantiate(genius);
                   _rewardObj2.transform.parent = rewardPanel.transform;
                   _rewardObj2.transform.localScale = Vector3.one;
                   _rewardObj2.transform.localPosition = new Vector3(StartX + i * Distance, 0, 0);
                   _rewardObj2.GetComponent<IRewardSet>().SetThisRewardInfo(theReward);
                   break;
               case CommonRewardType.Item:
                   GameObject _rewardObj3 = (GameObject)GameObject.Instantiate(item);
                   _rewardObj3.transform.parent = rewardPanel.transform;
                   _rewardObj3.transform.localScale = Vector3.one;
                   _rewardObj3.transform.localPosition = new Vector3(StartX + i * Distance, 0, 0);
                   _rewardObj3.GetComponent<IRewardSet>().SetThisRewardInfo(theReward);
                   break;               
               case CommonRewardType.Fashion:
                   GameObject _rewardObj4 = (GameObject)GameObject.Instantiate(fashion);
                   _rewardObj4.transform.parent = rewardPanel.transform;
                   _rewardObj4.transform.localScale = Vector3.one;
                   _rewardObj4.transform.localPosition = new Vector3(StartX + i * Distance, 0, 0);
                   // The fashion prefab is filled through FashionItemUI instead of IRewardSet,
                   // using the reward's own fashion data.
                   _rewardObj4.GetComponent<FashionItemUI>().SetFashionItemInfo(theReward.fashion);
                   break;
               case CommonRewardType.FashionReward:
                   GameObject _rewardObj5 = (GameObject)GameObject.Instantiate(fashion);
                   _rewardObj5.transform.parent = rewardPanel.transform;
                   _rewardObj5.transform.localScale = Vector3.one;
                   _rewardObj5.transform.localPosition = new Vector3(StartX + i * Distance, 0, 0);
                   // A FashionReward holds only a reward id, so the FashionInfo to show is looked
                   // up from FashionManager.
                   FashionInfo _newFashionInfo = Singleton<FashionManager>.Instance.GetFashionByRewardId(theReward.FashionReward.RewardId);
                   _rewardObj5.GetComponent<FashionItemUI>().SetFashionItemInfo(_newFashionInfo);
                   break;
               case CommonRewardType.Pet:
               case CommonRewardType.PetFrag:
                   GameObject _rewardObj6 = (GameObject)GameObject.Instantiate(pet);
                   _rewardObj6.transform.parent = rewardPanel.transform;
                   _rewardObj6.transform.localScale = Vector3.one;
                   _rewardObj6.transform.localPosition = new Vector3(StartX + i * Distance, 0, 0);
                   _rewardObj6.GetComponent<IRewardSet>().SetThisRewardInfo(theReward);
                   break;
           }
       }

       /// <summary>
       /// Waits delay seconds and ends without changing any state.
       /// </summary>
       public IEnumerator CloseCount(float delay)
       {
           yield return new WaitForSeconds(delay);
       }
       #endregion
   }
}
