/*
 * Drives the equipment refine window for one piece of equipment. OnWindowOpen requires an
 * "EquipInfo" entry, and SetEquipInfo stores it and calls RefreshUI. RefreshUI re-reads the hero's
 * RefineInfo for that equipment position and picks one of three layouts: fully capped, showing the
 * current attributes only; rank cap reached, showing the rank-up panel with its gold and item
 * costs; or normal refine, with the single and one-key buttons. Each button handler checks gold
 * and hero level, calls the hero's RefineLevelUp or RefineRankUp, then calls RefreshUI to rebuild
 * the rows from prefabs at fixed positions. A "Data" message listener refreshes the window while
 * it is active.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    ///     装备精炼界面
    /// </summary>
    public class RefinePopupUI : MMUIBaseWindow
    {
        /// <summary>
        /// The height is switched between 363 for the normal and capped layouts and 473 for the
        /// rank-up layout, which has the extra item row.
        /// </summary>
        private UISprite outBg;

        private GameObject normalRefine;
        private GameObject rankUpRefine;

        //公共部分
        private GameObject btn_close;

        private UISprite eIcon;
        private UISprite eFrame;
        private UILabel label_eTitle;
        private UILabel label_refineLevelDes;

        private UILabel label_curLevel;
        private UILabel label_nextLevel;

        private GameObject levelArrow;
        /// <summary>
        /// A container whose attribute rows are destroyed and rebuilt on every RefreshUI.
        /// </summary>
        private Transform slAttriList;

        //未到达某阶精炼上限
        private GameObject btn_oneKeyRefine;

        private GameObject btn_refine;
        private UILabel label_refineCost;

        //达到某阶精炼上限
        private GameObject btn_rankUp;
        private Transform itemNeedList;
        private UILabel label_rankUpCost;

        [SerializeField]
        private GameObject slAttriPrefab;

        [SerializeField]
        private GameObject itemNeedPrefab;

        /// <summary>
        /// RefreshUI dereferences this, so it has to be set through SetEquipInfo before any
        /// refresh.
        /// </summary>
        private EquipInfo thisEquipInfo;
        /// <summary>
        /// Reassigned from the hero's PosRefineData on each RefreshUI. The button handlers and the
        /// one-key loop therefore see the state left by the latest refresh.
        /// </summary>
        private RefineInfo thisRefineInfo;

        /// <summary>
        /// Row slots 32 units apart. The attribute builders index this by row count, so they rely
        /// on at most three non-empty attributes.
        /// </summary>
        private Vector3[] slAttriPos = new Vector3[]
        {
            new Vector3(-144f, -93f, 0f),
            new Vector3(-144f, -125f, 0f),
            new Vector3(-144f, -157f, 0f),
        };

        /// <summary>
        /// Five slots 104 units apart for the rank-up cost items, indexed the same way.
        /// </summary>
        private Vector3[] itemNeedPos = new Vector3[]
        {
            new Vector3(18f, 0f, 0f),
            new Vector3(122f, 0f, 0f),
            new Vector3(226f, 0f, 0f),
            new Vector3(330f, 0f, 0f),
            new Vector3(434f, 0f, 0f),
        };

        /// <summary>
        /// OnInitialize subscribes with "Data", and OnDestroy removes that same subscription.
        /// </summary>
        public void Register(string type)
        {
            MessageManager.Instance.AddListener(EventHandler, type);
        }

        public void Obsolete()
        {
        }

		public void EventHandler(string key, Hashtable hash)
		{
			// The close button only deactivates the object, and this activeSelf check stops a
			// hidden window from rebuilding itself.
			if (gameObject.activeSelf && key == "diamondTipsgo")
			{
				RefreshUI();
			}
		}

        public override void LoadContent()
        {
            base.LoadContent();

            outBg = MMUIHelper.FindDeepChild<UISprite>(gameObject, "bg");

            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;

            eIcon = MMUIHelper.FindDeepChild<UISprite>(gameObject, "eIcon");
            // The frame is searched under the icon, not under the whole window.
            eFrame = MMUIHelper.FindDeepChild<UISprite>(eIcon.gameObject, "eFrame");
            label_eTitle = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_eTitle");
            GameObject refineLevel = MMUIHelper.FindDeepChild(gameObject, "refineLevel").gameObject;
            // The refineLevel object holds the description label itself, and its children hold the
            // current and next values and the arrow.
            label_refineLevelDes = refineLevel.GetComponent<UILabel>();
            label_curLevel = MMUIHelper.FindDeepChild<UILabel>(refineLevel, "label_curLevel");
            label_nextLevel = MMUIHelper.FindDeepChild<UILabel>(refineLevel, "label_nextLevel");
            levelArrow = MMUIHelper.FindDeepChild(refineLevel, "arrow").gameObject;

            slAttriList = MMUIHelper.FindDeepChild(gameObject, "slAttriList");

            normalRefine = MMUIHelper.FindDeepChild(gameObject, "normalRefine").gameObject;
            btn_oneKeyRefine = MMUIHelper.FindDeepChild(normalRefine, "btn_oneKeyRefine").gameObject;
            btn_refine = MMUIHelper.FindDeepChild(normalRefine, "btn_refine").gameObject;
            label_refineCost = MMUIHelper.FindDeepChild<UILabel>(btn_refine, "label_cost");

            rankUpRefine = MMUIHelper.FindDeepChild(gameObject, "rankUpRefine").gameObject;
            btn_rankUp = MMUIHelper.FindDeepChild(rankUpRefine, "btn_rankUp").gameObject;
            itemNeedList = MMUIHelper.FindDeepChild(rankUpRefine, "itemList");
            label_rankUpCost = MMUIHelper.FindDeepChild<UILabel>(btn_rankUp, "label_cost");
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            Register("Data");

            // Closing only hides the object. It does not go through MMUIManager.CloseWindow, so
            // the "Data" listener stays attached.
            UIEventListener.Get(btn_close).onClick = delegate
            {
                this.gameObject.SetActive(false);
            };
            UIEventListener.Get(btn_refine).onClick = RefineEquip;
            UIEventListener.Get(btn_rankUp).onClick = RefineRankUp;
            UIEventListener.Get(btn_oneKeyRefine).onClick = OneKeyRefine;
        }

        public override void OnDestroy()
        {
            MessageManager.Instance.RemoveListener(EventHandler, "Data");
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);

            if (hash.ContainsKey("EquipInfo"))
            {
                this.SetEquipInfo(hash["EquipInfo"] as EquipInfo);
            }
            else
            {
                // When no equipment is given, the error is logged and no refresh happens, so the
                // window keeps its previous content.
                Debug.LogError("精炼窗口必须指定装备");
            }
        }

        public void SetEquipInfo(EquipInfo equip)
        {
            thisEquipInfo = equip;
            RefreshUI();
        }

        private void RefreshUI()
        {
            // Only the attribute rows are cleared here. The item rows are cleared in
            // CreateItemNeedUI, the only place that fills them.
            MMUIHelper.DestroyAllChildren(slAttriList);

            this.eIcon.spriteName = EquipUIUtil.GetEquipSpriteName(thisEquipInfo);
            this.eFrame.spriteName = EquipUIUtil.GetEquipFrameSpriteName(thisEquipInfo);

            thisRefineInfo = User.Me.CurHero.PosRefineData[thisEquipInfo.EquipPosition];

            // For example, refine level 5, name "Sword" and display level 30 give a colored "+5
            // Sword" followed by " Lv30".
            string titleStr = MMUIHelper.BuildString("+",thisRefineInfo.CurLevel," ", thisEquipInfo.Name);
            titleStr = EquipUIUtil.GetColoredString(EquipUIUtil.GetColorValue(thisEquipInfo.EquipColor), titleStr);
            this.label_eTitle.text = MMUIHelper.BuildString(titleStr, " Lv", thisEquipInfo.DisplayLevel);


            // At the overall cap there is no next level, so the arrow and next label are hidden
            // and only the current attributes are listed.
            if (thisRefineInfo.ReachFullMaxLevel)//已达全局上限
            {
                CreateFullAttriUI(thisRefineInfo);
                label_curLevel.text = thisRefineInfo.CurLevel.ToString();
                label_nextLevel.gameObject.SetActive(false);
                levelArrow.SetActive(false);

                outBg.height = 363;
            }
            else
            {
                levelArrow.SetActive(true);
                label_nextLevel.gameObject.SetActive(true);
                
                if (thisRefineInfo.ReachMaxLevel)    //已达阶级上限
                {
                    outBg.height = 473;

                    normalRefine.SetActive(false);
                    rankUpRefine.SetActive(true);
                    // The rank-up gold cost is looked up for the next rank, CurRank + 1.
                    label_rankUpCost.text = Singleton<EquipRefineManager>.Instance.RefineRankUpDic[thisRefineInfo.CurRank + 1].GoldCost.ToString();

                    label_refineLevelDes.text = Localization.Get("maxRefineLevel");

                    label_curLevel.text = thisRefineInfo.MaxLevel.ToString();
                    // A rank-up raises the cap by 10, so a MaxLevel of 20 shows 20 → 30.
                    label_nextLevel.text = (thisRefineInfo.MaxLevel + 10).ToString();

                    SLAttribute curAttri = thisRefineInfo.GetCurFinalRefineAttri(User.Me.CurHero.HeroType);
                    // The preview keeps the current level and uses the next rank, so it shows what
                    // the rank-up itself adds.
                    SLAttribute nextAttri = thisRefineInfo.GetFinalRefineAttri(thisRefineInfo.CurLevel,thisRefineInfo.CurRank + 1, thisRefineInfo.EquipPosition, User.Me.CurHero.HeroType);
                    CreateSLAttriUI(curAttri, nextAttri);

                    CreateItemNeedUI(thisRefineInfo);
                }
                else   //可继续精炼增加等级
                {
                    outBg.height = 363;

                    normalRefine.SetActive(true);
                    rankUpRefine.SetActive(false);

                    label_refineLevelDes.text = Localization.Get("refineLevel");

                    // The cost is keyed by the current level. At level 7 the labels read 7 → 8 and
                    // the cost is RefineGoldCostDic[7].
                    label_refineCost.text = Singleton<EquipRefineManager>.Instance.RefineGoldCostDic[thisRefineInfo.CurLevel].ToString();

                    label_curLevel.text = thisRefineInfo.CurLevel.ToString();
                    label_nextLevel.text = (thisRefineInfo.CurLevel + 1).ToString();

                    SLAttribute curAttri = thisRefineInfo.GetCurFinalRefineAttri(User.Me.CurHero.HeroType);
                    SLAttribute nextAttri = thisRefineInfo.GetFinalRefineAttri(thisRefineInfo.CurLevel + 1, thisRefineInfo.CurRank, thisRefineInfo.EquipPosition, User.Me.CurHero.HeroType);
                    CreateSLAttriUI(curAttri, nextAttri);
                }
            }
        }

        /// <summary>
        /// One row per non-empty current attribute, with the value truncated to int, so 12.9 shows
        /// as 12.
        /// </summary>
        private void CreateFullAttriUI(RefineInfo refineData)
        {
            Dictionary<SLAttri, float> nonEmptyDic = refineData.GetCurFinalRefineAttri(User.Me.CurHero.HeroType).GetNonEmptyAttriList();
            int index = 0;

            foreach (KeyValuePair<SLAttri, float> item in nonEmptyDic)
            {
                GameObject obj = (GameObject)GameObject.Instantiate(slAttriPrefab);

                obj.transform.SetParent(slAttriList);
                obj.transform.localScale = Vector3.one;
                obj.transform.localRotation = Quaternion.identity;
                obj.transform.localPosition = slAttriPos[index];

                SLAttriRefineUI slAri = obj.GetComponent<SLAttriRefineUI>();
                slAri.SetFullAttri(item.Key, (int)item.Value);

                index += 1;
            }
        }

        private void CreateSLAttriUI(SLAttribute curAttri, SLAttribute nextAttri)
        {
            // Rows follow the non-empty attributes of the next state. The current value is looked
            // up per key, so an attribute that only appears at the next level still gets a row.
            Dictionary<SLAttri, float> nonEmptyDic = nextAttri.GetNonEmptyAttriList();
            int index = 0;

            foreach (KeyValuePair<SLAttri, float> item in nonEmptyDic)
            {
                GameObject obj = (GameObject)GameObject.Instantiate(slAttriPrefab);

                obj.transform.SetParent(slAttriList);
                obj.transform.localScale = Vector3.one;
                obj.transform.localRotation = Quaternion.identity;
                obj.transform.localPosition = slAttriPos[index];

                SLAttriRefineUI slAri = obj.GetComponent<SLAttriRefineUI>();
                slAri.SetSLAttri(item.Key, (int)curAttri.GetAttri(item.Key), (int)item.Value);

                index += 1;
            }
        }

        private void CreateItemNeedUI(RefineInfo refineData)
        {
            // Old item rows are destroyed first, so repeated rank-up refreshes do not stack rows.
            MMUIHelper.DestroyAllChildren(itemNeedList);

            RefineRankUpInfo refineRankUpInfo = Singleton<EquipRefineManager>.Instance.RefineRankUpDic[refineData.CurRank + 1];
            int index = 0;

            // One row per extra cost item of the next rank, each with its required count.
            foreach (KeyValuePair<ItemInfo, int> pair in refineRankUpInfo.ExtraCostList)
            {
                ItemInfo item = pair.Key;
                int needCount = pair.Value;

                GameObject obj = (GameObject)GameObject.Instantiate(itemNeedPrefab);

                obj.transform.SetParent(itemNeedList);
                obj.transform.localScale = Vector3.one;
                obj.transform.localRotation = Quaternion.identity;
                obj.transform.localPosition = itemNeedPos[index];

                rankUpItemUI itemUI = obj.GetComponent<rankUpItemUI>();
                itemUI.SetItemInfo(item, needCount);

                index += 1;
            }
        }

        private void RefineEquip(GameObject button)
        {
            // The checks run in order: overall cap, then gold against the current level's cost,
            // then the hero-level limit. Only when all three pass does the level rise and the
            // window refresh. For example, 900 gold against a cost of 1000 shows notEnoughGold.
            if (thisRefineInfo.ReachFullMaxLevel)
            {
                MessageHelper.ShowShortMessage(Localization.Get("reachMaxRefineLevel"));
            }
            else
            {
                if (User.Me.CurHero.Gold < Singleton<EquipRefineManager>.Instance.RefineGoldCostDic[thisRefineInfo.CurLevel])
                {
                    MessageHelper.ShowShortMessage(Localization.Get("notEnoughGold"));
                }
                else if (thisRefineInfo.IsOverHeroLevel)
                {
                    MessageHelper.ShowShortMessage("精炼等级不能超过人物等级!");
                }
                else
                {
                    User.Me.CurHero.RefineLevelUp(thisRefineInfo.EquipPosition);
                    RefreshUI();
                }
            }
        }

        private void RefineRankUp(GameObject button)
        {
            // Whether gold and items suffice is decided entirely by RefineInfo.CanLevelUp.
            if (false == thisRefineInfo.CanLevelUp)
            {
                MessageHelper.ShowShortMessage(Localization.Get("notEnoughGoldOrItem"));
            }
            else
            {
                User.Me.CurHero.RefineRankUp(thisRefineInfo.EquipPosition);
                RefreshUI();
            }
        }

        private void OneKeyRefine(GameObject button)
        {
            // The pre-checks match RefineEquip, so a click that cannot do even one step shows a
            // message instead of starting the loop.
            if (thisRefineInfo.ReachFullMaxLevel)
            {
                MessageHelper.ShowShortMessage(Localization.Get("reachMaxRefineLevel"));
            }
            else
            {
                if (User.Me.CurHero.Gold < Singleton<EquipRefineManager>.Instance.RefineGoldCostDic[thisRefineInfo.CurLevel])
                {
                    MessageHelper.ShowShortMessage(Localization.Get("notEnoughGold"));
                }
                else if (thisRefineInfo.IsOverHeroLevel)
                {
                    MessageHelper.ShowShortMessage(Localization.Get("精炼等级不能超过人物等级"));
                }
                else
                {
                    StartCoroutine(OneKeyRefine());
                }
            }
        }

        IEnumerator OneKeyRefine()
        {
            // The conditions are re-evaluated each pass against the RefineInfo that RefreshUI
            // reloads. The loop stops silently when gold runs short, the rank cap is reached or
            // the hero-level limit is hit. Unlike the single refine, it never performs a rank-up.
            while (User.Me.CurHero.Gold >= Singleton<EquipRefineManager>.Instance.RefineGoldCostDic[thisRefineInfo.CurLevel] &&
                !thisRefineInfo.ReachMaxLevel && !thisRefineInfo.IsOverHeroLevel)
            {
                User.Me.CurHero.RefineLevelUp(thisRefineInfo.EquipPosition);
                RefreshUI();

                // A quarter-second pause between steps. For example, 3000 gold at a flat cost of
                // 1000 gives three level-ups, each followed by a pause.
                yield return new WaitForSeconds(0.25f);
            }
        }
    }
}
