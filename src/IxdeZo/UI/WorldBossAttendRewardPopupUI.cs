/*
 * Shows a popup of world boss attendance rewards and boss progress, built from the values passed
 * in the open hashtable. LoadContent looks up child widgets by name, and OnInitialize wires the
 * quit button, so btn_quit must already be set by then. OnWindowOpen hides the quit button and
 * title, fills the progress and damage labels, and lays out at most four reward entries. Each
 * entry is instantiated by a coroutine after a staggered delay, using a prefab chosen by reward
 * type. SetBtnTrue reveals the title and the quit button 0.3 seconds after opening.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FensaVel;
using FensaVel.UI;
using IxdeZo.Data;
using System;
using XLua;

namespace IxdeZo.UI
{
    [LuaCallCSharp(GenFlag.No)]
    [Hotfix(HotfixFlag.Stateless)]
    public class WorldBossAttendRewardPopupUI : MMUIBaseWindow
    {
        private GameObject btn_quit;
        private Transform rewardPanel;
        private GameObject bg_title;
        private UILabel label_title;
        private UILabel label_more;
		private UISprite bossProgress;
		private UILabel label_progress;
        private UILabel label_damage;
		private UILabel label_curProgress;

		/// <summary>
		/// Prefab templates that are cloned per reward type; fashion serves both Fashion and
		/// FashionReward, and pet serves both Pet and PetFrag.
		/// </summary>
		public GameObject common;
		public GameObject equip;
		public GameObject genius;
		public GameObject item;
        public GameObject fashion;
        public GameObject pet;

        /// <summary>
        /// X positions for the reward panel, chosen by how many rewards there are; a count above
        /// four uses Position4.
        /// </summary>
        public float Position1;
        public float Position2;
        public float Position3;
        public float Position4;

        /// <summary>
        /// Y used for the reward panel; OnWindowOpen sets it to -50 in both branches, but only when
        /// "RewardList" is present.
        /// </summary>
        private float rewardPanelY;

        /// <summary>
        /// Entry i is placed at StartX + i * Distance inside the panel, so with StartX -150 and
        /// Distance 100 the third entry (i = 2) lands at x 50.
        /// </summary>
        public float StartX;
        public float Distance;

        public override void OnInitialize()
        {
            base.OnInitialize();

            UIEventListener.Get(btn_quit).onClick = ClosePage;
        }

        public override void LoadContent()
        {
            btn_quit = MMUIHelper.FindDeepChild(this.gameObject, "btn_quit").gameObject;
            rewardPanel = MMUIHelper.FindDeepChild(this.gameObject, "rewardPanel");
            bg_title = MMUIHelper.FindDeepChild(this.gameObject, "title_bg").gameObject;
			label_title = MMUIHelper.FindDeepChild<UILabel>(bg_title, "label_title");
			label_more = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_more");
			bossProgress = MMUIHelper.FindDeepChild<UISprite>(gameObject, "barSprite");
			label_progress = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_progress");
            label_damage = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "dmgCountLabel");
            label_curProgress = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "progressLabel");
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);

            // Kept hidden until SetBtnTrue runs, so the page cannot be closed while the rewards
            // are still appearing.
            btn_quit.gameObject.SetActive(false);
            bg_title.SetActive(false);

            if (hash.ContainsKey("RewardList"))
            {
                List<CommonRewardData> theList = hash["RewardList"] as List<CommonRewardData>;

                // With more than four rewards only the first four are drawn, so the note tells the
                // player where the rest went.
                if (theList.Count > 4)
                {
                    label_more.text = "（其他物品已送往背包中）";
                    rewardPanelY = -50;
                    label_more.gameObject.SetActive(true);
                }
                else
                {
                    rewardPanelY = -50;
                    label_more.gameObject.SetActive(false);
                }

                GenerateReward(theList);
            }

			int theProgress = 0;
			float theRealProgress = 0;

			if (hash.ContainsKey ("progress")) {
				// "progress" is a fraction. It is scaled by 1000 and truncated, then divided by 10
				// to keep one decimal place, so 0.12345 gives 123 and then "12.3%", while the bar
				// takes the raw fraction.
				theProgress = (int)(float.Parse(hash["progress"].ToString()) * 10 * 100);
				theRealProgress = theProgress / 10f;
				label_progress.text = theRealProgress.ToString () + "%";
				bossProgress.fillAmount = float.Parse (hash ["progress"].ToString ());
			}
            
            if (hash.ContainsKey("curProgress"))
            {
                int theCurProgress = 0;
                float theRealCurProgress = 0;

                // Same scaling as progress, with a leading plus sign: 0.0567 gives 56, which
                // becomes "+5.6%".
                theCurProgress = (int)(float.Parse(hash["curProgress"].ToString()) * 10 * 100);
                theRealCurProgress = theCurProgress / 10f;
                label_curProgress.text = "+" + theRealCurProgress.ToString() + "%";
            }
            if (hash.ContainsKey("totalDamage"))
            {
                label_damage.text = hash["totalDamage"].ToString();
            }
            // Invoke finds SetBtnTrue by its name as a string, so renaming that method silently
            // stops the button and title from appearing.
            Invoke("SetBtnTrue",0.3f);
		}

        public void SetBtnTrue()
        {
            bg_title.SetActive(true);
            btn_quit.gameObject.SetActive(true);
        }

        public override void OnWindowClose(Hashtable hash)
        {
            base.OnWindowClose(hash);

        }

        public void ClosePage(GameObject btn)
        {
            Singleton<MMUIManager>.Instance.CloseWindow("WorldBossAttendRewardPopup");
        }

        public void GenerateReward(List<CommonRewardData> theList)
        {
            // Clears the entries from an earlier opening so that new ones do not stack on top of
            // them.
            MMUIHelper.DestroyAllChildren(rewardPanel);

            // An empty list falls to the default case and uses Position4, but the loop below
            // creates nothing.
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

            // Draws at most four entries, matching the note shown in OnWindowOpen.
            for (int i = 0; i < (theList.Count >= 4 ? 4 : theList.Count); i ++ )
            {
                StartCoroutine(GenerateReward(theList[i], i));
            }
        }

        public IEnumerator GenerateReward(CommonRewardData theReward , int i)
        {
            // Staggers the entries: i = 0 appears at 0.3 s and i = 3 at 0.3 + 1.05 = 1.35 s.
            yield return new WaitForSeconds(0.35f * i + 0.3f);
            // A reward type that is not listed here creates nothing, which leaves its slot empty.
            switch (theReward.RewardType)
            {
                case CommonRewardType.Gold:
                case CommonRewardType.Diamond:
                case CommonRewardType.Honour:
                case CommonRewardType.Melten:
                case CommonRewardType.GuildGold:
                case CommonRewardType.CourageEssence:
                    GameObject commonTemp = GameObject.Instantiate(common) as GameObject;
                    // The parent is set first and localScale is then reset to one, so each clone
                    // takes the panel's scale and is placed in panel space.
                    commonTemp.transform.parent = rewardPanel.transform;
                    commonTemp.transform.localScale = Vector3.one;
                    commonTemp.transform.localPosition = new Vector3(StartX + i * Distance, 0, 0);
                    commonTemp.GetComponent<IRewardSet>().SetThisRewardInfo(theReward);
                    break;
                case CommonRewardType.Equip:
                    GameObject equipTemp = GameObject.Instantiate(equip) as GameObject;
                    equipTemp.transform.parent = rewardPanel.transform;
                    equipTemp.transform.localScale = Vector3.one;
                    equipTemp.transform.localPosition = new Vector3(StartX + i * Distance, 0, 0);
                    equipTemp.GetComponent<IRewardSet>().SetThisRewardInfo(theReward);
                    break;
                case CommonRewardType.GeniusFrag:
                    GameObject geniusFragTemp = GameObject.Instantiate(genius) as GameObject;
                    geniusFragTemp.transform.parent = rewardPanel.transform;
                    geniusFragTemp.transform.localScale = Vector3.one;
                    geniusFragTemp.transform.localPosition = new Vector3(StartX + i * Distance, 0, 0);
                    geniusFragTemp.GetComponent<IRewardSet>().SetThisRewardInfo(theReward);
                    break;
                case CommonRewardType.Item:
                    GameObject itemTemp = GameObject.Instantiate(item) as GameObject;
                    itemTemp.transform.parent = rewardPanel.transform;
                    itemTemp.transform.localScale = Vector3.one;
                    itemTemp.transform.localPosition = new Vector3(StartX + i * Distance, 0, 0);
                    itemTemp.GetComponent<IRewardSet>().SetThisRewardInfo(theReward);
                    break;
                case CommonRewardType.Fashion:
                    GameObject fashionTemp = GameObject.Instantiate(fashion) as GameObject;
                    fashionTemp.transform.parent = rewardPanel.transform;
                    fashionTemp.transform.localScale = Vector3.one;
                    fashionTemp.transform.localPosition = new Vector3(StartX + i * Distance, 0, 0);
                    // Fashion entries are filled through FashionItemUI from theReward.fashion, not
                    // through IRewardSet.
                    fashionTemp.GetComponent<FashionItemUI>().SetFashionItemInfo(theReward.fashion);
                    break;
                case CommonRewardType.FashionReward:
                    GameObject fashionTemp1 = GameObject.Instantiate(fashion) as GameObject;
                    fashionTemp1.transform.parent = rewardPanel.transform;
                    fashionTemp1.transform.localScale = Vector3.one;
                    fashionTemp1.transform.localPosition = new Vector3(StartX + i * Distance, 0, 0);
                    // FashionReward carries only a reward id, so the FashionInfo to show is looked
                    // up from FashionManager.
                    FashionInfo fashionInfo = Singleton<FashionManager>.Instance.GetFashionByRewardId(theReward.FashionReward.RewardId);
                    fashionTemp1.GetComponent<FashionItemUI>().SetFashionItemInfo(fashionInfo);
                    break;
                case CommonRewardType.PetFrag:
                case CommonRewardType.Pet:
                    GameObject petTemp = GameObject.Instantiate(pet) as GameObject;
                    petTemp.transform.parent = rewardPanel.transform;
                    petTemp.transform.localScale = Vector3.one;
                    petTemp.transform.localPosition = new Vector3(StartX + i * Distance, 0, 0);
                    petTemp.GetComponent<IRewardSet>().SetThisRewardInfo(theReward);
                    break;
            }

        }

        public IEnumerator CloseCount(float delay)
        {
            yield return new WaitForSeconds(delay);
        }
    }
}
