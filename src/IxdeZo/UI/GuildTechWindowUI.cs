/*
 * Runs the guild tech window: two columns of tech items, one for HP and one for damage, built from
 * the guild's tech data, plus a detail panel for the selected tech and a learn button. Opening the
 * window calls RefreshScrollView. It creates the items on first use or re-binds them, scrolls
 * toward the next level to learn when nothing is selected, and then refreshes the panel. A
 * selection arrives as a "ChooseAnTech" message on the "Data" channel; ChooseATech stores it in
 * curTechData and highlights the matching item. Learning checks gold, guild level, ownership and
 * the previous level in the same column before asking GuildDataManager to learn the tech.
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
    /// ChooseATech(GuildTechItemData data)函数作用，显示右边的科技相关信息,并且设置当前指向的data为选中的data
    /// </summary>
    public class GuildTechWindowUI :  FensaVel.UI.MMUIBaseWindow {
        
        /// <summary>
        /// Prefabs that RefreshScrollView clones, one for each tech item and one for the arrow
        /// drawn between consecutive levels.
        /// </summary>
        public GameObject					techItem;
        public GameObject					downArrow;

        private UIScrollView				techScroll;

        private GameObject                  itemParent;

        //Left Part

        private UISprite                    guildIcon;
        private UILabel                     HPbonusLabel;
        private UILabel                     DMGbonusLabel;

        private GameObject                  btn_help;
        private GameObject                  btn_learn;
        private UILabel                     learnCost;

        /// <summary>
        /// Shown in place of rightPart while no tech is selected.
        /// </summary>
        private GameObject              emptyInfo;



        //Right Part

        private GameObject                  btn_back;
        private GameObject                  btn_guildGold;
        private UILabel                     curGuildGold;

        private GameObject                  rightPart;
        private UISprite                    curTech;
        private UISprite                    curTechK;
        private UILabel                     curTechName;
        private UILabel                     curTechDes;
        
        //Data

        public  GuildTechItemData           curTechData;

        /// <summary>
        /// Item objects in list order, filled once by RefreshScrollView. Index i matches index i of
        /// the HP or damage data list, and re-binding relies on that.
        /// </summary>
        public  List<GameObject>            HPTechObjList       = new List<GameObject>();
        public  List<GameObject>            DMGTechObjList      = new List<GameObject>();

        /// <summary>
        /// Hooks up the "Data" message channel and the buttons. The button fields must already be
        /// filled by LoadContent when this runs.
        /// </summary>
        public override void OnInitialize()
		{
			base.OnInitialize();

            this.Register("Data");

            UIEventListener.Get(btn_back).onClick = OnBackButtonClick;
            UIEventListener.Get(btn_help).onClick = OnHelpButtonClick;
            UIEventListener.Get(btn_learn).onClick= OnLearnButtonClick;


		}

        /// <summary>
        /// Removes the same listener that Register added, so a destroyed window gets no further
        /// messages.
        /// </summary>
        public override void OnDestroy()
        {
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
            base.OnDestroy();
        }

        public override void OnWindowOpen(Hashtable hash, FensaVel.UI.MMUIWindowInfo windowInfoData)
		{
            base.OnWindowOpen(hash, windowInfoData);

            RefreshScrollView();
            Debug.Log("ScrollViewRefreshed");

		}




		#region LoadContentfunction

        /// <summary>
        /// Caches every widget by its child name under this window. The fields are used without
        /// null checks afterwards.
        /// </summary>
        public override void LoadContent()
        {
            techScroll = MMUIHelper.FindDeepChild(gameObject, "techScroll").gameObject.GetComponent<UIScrollView>();
            itemParent = MMUIHelper.FindDeepChild(gameObject, "itemParent").gameObject;

            guildIcon = MMUIHelper.FindDeepChild(gameObject, "guildIcon").gameObject.GetComponent<UISprite>();
            HPbonusLabel = MMUIHelper.FindDeepChild(gameObject, "hplabel").gameObject.GetComponent<UILabel>();
            DMGbonusLabel = MMUIHelper.FindDeepChild(gameObject, "dmglabel").gameObject.GetComponent<UILabel>();
            learnCost = MMUIHelper.FindDeepChild(gameObject, "goldLabel").gameObject.GetComponent<UILabel>();

            btn_back = MMUIHelper.FindDeepChild(gameObject, "btn_back").gameObject;
            btn_guildGold = MMUIHelper.FindDeepChild(gameObject, "btn_curGuildGold").gameObject;
            curGuildGold = MMUIHelper.FindDeepChild(gameObject, "ggoldLabel").gameObject.GetComponent<UILabel>();

            curTech = MMUIHelper.FindDeepChild(gameObject, "selectedIcon").gameObject.GetComponent<UISprite>();
            curTechK = MMUIHelper.FindDeepChild(gameObject, "selectedK").gameObject.GetComponent<UISprite>();
            curTechName = MMUIHelper.FindDeepChild(gameObject, "name").gameObject.GetComponent<UILabel>();
            curTechDes = MMUIHelper.FindDeepChild(gameObject, "des").gameObject.GetComponent<UILabel>();

            btn_help = MMUIHelper.FindDeepChild(gameObject, "btn_help").gameObject;
            btn_learn = MMUIHelper.FindDeepChild(gameObject, "btn_learn").gameObject;
            rightPart = MMUIHelper.FindDeepChild(gameObject, "rightPart").gameObject;

            //Empty Info Part
            emptyInfo       =   MMUIHelper.FindDeepChild(gameObject, "emptyInfo").gameObject;

		}

		#endregion

		#region Callback

        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
        }


        public void Obsolete()
        {
            
        }


		/// <summary>
		/// Messages are ignored while the window is inactive. "ChooseAnTech" selects a tech,
		/// "learnNewGuildTech" re-binds the items after learning, "RefreshGuildData" redraws the
		/// panel, and "GuildGold" writes the new amount straight to the gold label.
		/// </summary>
		public void EventHandler(string key,Hashtable hash)
		{
            if (gameObject.activeSelf)
            {
                if (key == "ChooseAnTech")
                {
                    ChooseATech(hash["newValue"] as GuildTechItemData);
                }

                if (key == "learnNewGuildTech")
                {
                    RefreshScrollView();
                }

                if (key == "RefreshGuildData")
                {
                    RefreshUI();

                }
                if (key == "GuildGold")
                {
                    // The amount arrives as an object and is shown through ToString with no
                    // formatting.
                    curGuildGold.text = hash["newValue"].ToString();
                }
            }
	
		}

		#endregion

		#region InitialUI

        

        /// <summary>
        /// 选择一项科技，刷新右边信息，并记录指向data
        /// </summary>
        /// <param name="data"></param>
        void ChooseATech(GuildTechItemData data)
        {
            // Every item in both columns is faded first. Then only items whose level and bonus
            // type both match the selection are lit again.
            curTechData     =   data;
            DMGTechObjList.ForEach(o=>
            {
                o.GetComponent<GuildTechItemUI>().FadeK();
                if(o.GetComponent<GuildTechItemUI>().thisData.techLevel == curTechData.techLevel && o.GetComponent<GuildTechItemUI>().thisData.bonusType == curTechData.bonusType)
                {
                    o.GetComponent<GuildTechItemUI>().ShineK();
                }
            });
            HPTechObjList.ForEach(o=>
            {
                o.GetComponent<GuildTechItemUI>().FadeK();
                if(o.GetComponent<GuildTechItemUI>().thisData.techLevel == curTechData.techLevel && o.GetComponent<GuildTechItemUI>().thisData.bonusType == curTechData.bonusType)
                {
                    o.GetComponent<GuildTechItemUI>().ShineK();
                }
            });
            RefreshUI();
        }
        
		#endregion


		#region ButtonCallback

        /// <summary>
        /// Returns to the guild main window, closing this one first.
        /// </summary>
        void OnBackButtonClick(GameObject btn)
		{
            Singleton<MMUIManager>.Instance.CloseWindow("GuildTechWindow");
            Singleton<MMUIManager>.Instance.OpenWindow("GuildMainWindow");
		}

        
        void OnHelpButtonClick(GameObject btn)
        {
            // Shows the fixed help text about guild techs in a normal text dialog.
            MessageHelper.ShowNormalText("1.你学习过的公会科技在离开或更换公会后也会保留\n2.你不能从公会尚未解锁的科技中获得收益，即使你已经在其他公会学习了它", "公会科技");

        }


        void OnLearnButtonClick(GameObject btn)
        {
            // Checks run in this order, and the first one that fails shows its message and stops:
            // nothing selected, too little guild gold, guild level below the tech level, already
            // learned, then the prerequisite.
            if (curTechData == null)
                return;

            if (Singleton<GuildDataManager>.Instance.MyGuildGoldNumber < curTechData.costGold)
            {
                MessageHelper.ShowShortMessage(new []{"你的公会币不足！"});
                return;
            }
            if (Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.BasicGuildData.GuildLevel < curTechData.techLevel)
            {
                MessageHelper.ShowShortMessage(new[] { "公会需要更高等级才能解锁此科技！" });
                return;
            }

            if (curTechData.isPurchased)
            {
                MessageHelper.ShowShortMessage(new[] { "已经学习该科技！" });
                return;
            }
            
            if (curTechData.bonusType == GuildTechBonusType.HP)
            {
                // Tech levels are treated as 1-based positions in the column list, so index
                // techLevel-2 is the previous level. Learning level 3 needs the item at index 1
                // (level 2) to be purchased. Level 1 has no prerequisite.
                if (curTechData.techLevel > 1)
                {
                    if (Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.TechInfo.HPTechDataList[curTechData.techLevel-2].isPurchased == false)
                    {
                        MessageHelper.ShowShortMessage(new[] { "必须先学习该科技树中前置的科技！" });
                        return;
                    }
                }

            }
            else
            {
                // Any bonus type other than HP is checked against the damage column.
                if (curTechData.techLevel > 1)
                {
                    if (Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.TechInfo.DMGTechDataList[curTechData.techLevel-2].isPurchased == false)
                    {
                        MessageHelper.ShowShortMessage(new[] { "必须先学习该科技树中前置的科技！" });
                        return;
                    }
                }
            }

            // The chosen data is stored on the manager before the request is sent. The bonus type
            // is passed as its enum name.
            Singleton<GuildDataManager>.Instance.LearningTech   =   curTechData;
            Singleton<GuildDataManager>.Instance.LearnNewGuildTech(curTechData.techLevel, curTechData.bonusType.ToString());
            
        }

		#endregion


        void RefreshUI()
        {
            GuildStatusInfo data  = Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus;

            // Sprite names are built from fixed prefixes plus an ID or level, so atlas names must
            // follow that pattern.
            guildIcon.spriteName = "5.8_tb_"+data.BasicGuildData.GuildIconID.ToString();

            // Bonus values are fractions shown as percentages, e.g. 0.1 becomes "+10%".
            HPbonusLabel.text = "+" + (Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.TechInfo.HPbonusValue * 100).ToString()+"%";
            DMGbonusLabel.text = "+" + (Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.TechInfo.DMGbonusValue * 100).ToString()+"%";

            curGuildGold.text = Singleton<GuildDataManager>.Instance.MyGuildGoldNumber.ToString();

            // The panel starts hidden with the empty hint showing; only a selection swaps the two.
            rightPart.SetActive(false);
            emptyInfo.SetActive(true);

            if (curTechData != null)
            {
                rightPart.SetActive(true);
                emptyInfo.SetActive(false);
                if (curTechData.bonusType == GuildTechBonusType.HP)
                {
                    curTech.spriteName = "kj_1_" + curTechData.techLevel.ToString();
                }
                else
                {
                    curTech.spriteName = "kj_2_" + curTechData.techLevel.ToString();
                }

                // Picks the frame sprite by level band: levels up to 3 use kuang_2, levels 4 to 6
                // use kuang_3, and level 7 and above use kuang_4.
                if (curTechData.techLevel < 4)
                {
                    curTechK.spriteName = "kuang_2";
                }
                else if (curTechData.techLevel < 7)
                {
                    curTechK.spriteName = "kuang_3";
                }
                else
                {
                    curTechK.spriteName = "kuang_4";
                }

                // The name and description are set only for HP and Damage. The stored value is a
                // fraction turned into a percentage.
                if (curTechData.bonusType == GuildTechBonusType.HP)
                {
                    curTechName.text = "生命之光 等级" + curTechData.techLevel.ToString();
                    curTechDes.text = "角色的生命值+" + (curTechData.value * 100) + "%";
                }
                else if( curTechData.bonusType== GuildTechBonusType.Damage)
                {
                    curTechName.text =  "炽热之火 等级"+ curTechData.techLevel.ToString();
                    curTechDes.text = "角色造成的伤害+" + (curTechData.value * 100) + "%";
                }


                // A learned tech shows a learned mark in place of its cost.
                if (curTechData.isPurchased)
                {
                    learnCost.text = "已学";
                    
                }
                else
                {
                    learnCost.text = curTechData.costGold.ToString();
                }

            }

        }

        void RefreshScrollView()
        {
            // Items are instantiated only while the list is empty, which means on the first call.
            // Later calls re-bind the existing objects to fresh data by index.
            if (HPTechObjList.Count == 0)
            {
                for (int i = 0; i < Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.TechInfo.HPTechDataList.Count; i++)
                {
                    GameObject TechItem = Instantiate(techItem) as GameObject;
                    TechItem.transform.parent = itemParent.transform;
                    TechItem.transform.localScale = new Vector3(1, 1, 1);
                    // HP items stack at x -218, 200 units apart from y 230 downward: index 0 sits
                    // at 230, index 1 at 30 and index 2 at -170.
                    TechItem.transform.localPosition = new Vector3(-218, 230 - i * 200, 0);
                    TechItem.GetComponent<GuildTechItemUI>().InitThisItem(Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.TechInfo.HPTechDataList[i]);

                    // An arrow sits between each item and the one above it, at y 330 - i*200. That
                    // is halfway between item i-1 (430 - i*200) and item i. Index 0 has no item
                    // above it, so it gets no arrow.
                    if (i > 0)
                    {
                        GameObject dArrow = Instantiate(downArrow) as GameObject;
                        dArrow.transform.parent = itemParent.transform;
                        dArrow.transform.localScale = new Vector3(1, 1, 1);
                        dArrow.transform.localPosition = new Vector3(-218, 330 - i * 200, 0);

                    }

                    HPTechObjList.Add(TechItem);
                }
            }
            else
            {
                // Re-binding reads the data list at every index the first call created, so the
                // list must have at least that many entries.
                for (int i = 0; i < HPTechObjList.Count; i++)
                {
                    HPTechObjList[i].GetComponent<GuildTechItemUI>().InitThisItem(Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.TechInfo.HPTechDataList[i]);
                }
            }

            if (DMGTechObjList.Count == 0)
            {
                for (int i = 0; i < Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.TechInfo.DMGTechDataList.Count; i++)
                {
                    GameObject TechItem = Instantiate(techItem) as GameObject;
                    TechItem.transform.parent = itemParent.transform;
                    TechItem.transform.localScale = new Vector3(1, 1, 1);
                    // Damage items use the same layout in a second column at x -18.
                    TechItem.transform.localPosition = new Vector3(-18, 230 - i * 200, 0);

                    TechItem.GetComponent<GuildTechItemUI>().InitThisItem(Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.TechInfo.DMGTechDataList[i]);

                    if (i > 0)
                    {
                        GameObject dArrow = Instantiate(downArrow) as GameObject;
                        dArrow.transform.parent = itemParent.transform;
                        dArrow.transform.localScale = new Vector3(1, 1, 1);
                        dArrow.transform.localPosition = new Vector3(-18, 330 - i * 200, 0);
                    }

                    DMGTechObjList.Add(TechItem);
                }
            }
            else
            {
                for (int i = 0; i < DMGTechObjList.Count; i++)
                {
                    DMGTechObjList[i].GetComponent<GuildTechItemUI>().InitThisItem(Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.TechInfo.DMGTechDataList[i]);
                }
            }


            // With no selection, the view scrolls to the lowest of the next HP level, the next
            // damage level and the guild level. For example, HP level 2, damage level 4 and guild
            // level 5 give min(3, 5, 5) = 3, so the target y is -220 + 200*3 = 380.
            if (curTechData == null)
            {
                int switchIDX = 1;

                int minHPGTLevel = Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.TechInfo.myHPTechLevel + 1;
                int minDGTLevel = Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.TechInfo.myDMGTechLevel + 1;
                int guildLevel = Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.BasicGuildData.GuildLevel;

                switchIDX = minHPGTLevel;
                if (minDGTLevel < switchIDX)
                    switchIDX = minDGTLevel;
                if(guildLevel < switchIDX)
                    switchIDX = guildLevel;

                // NGUI's SpringPanel moves the scroll panel toward its target once enabled. It is
                // added on first use.
                if (techScroll.gameObject.GetComponent<SpringPanel>() == null)
                    techScroll.gameObject.AddComponent<SpringPanel>();

                
                techScroll.gameObject.GetComponent<SpringPanel>().target = new Vector3(0, -220 + 200 * switchIDX, 0);
                techScroll.gameObject.GetComponent<SpringPanel>().enabled = true;
            }

            // Re-selecting the stored tech re-applies the highlight to the re-bound items and
            // redraws the panel. Without a selection, only the panel is redrawn.
            if (curTechData != null)
                ChooseATech(curTechData);
            else
                RefreshUI();

        }



    }
}
