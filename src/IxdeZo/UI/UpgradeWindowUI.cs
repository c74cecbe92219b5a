/*
 * Upgrade or rebirth screen for the current hero that shows the hero's model in a look derived
 * from the upgrade level and an upgrade button. It also has two tabs, a task list and an intro
 * page, or a finished panel once the hero is at the maximum. LoadContent caches child objects by
 * name, and OnInitialize, which uses those fields, wires fixed buttons and subscribes to data
 * messages. Each open, and each matching message while the window is active, calls RefreshUI, and
 * pageName remembers the last tab so a refresh redraws only that one. Task rows are built from the
 * upgrade manager's task list and bound through UpgradeTaskItem.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


using FensaVel.UI;
using FensaVel;
using IxdeZo.Data;
using IxdeZo.Fashion;

using Wellavia;
using DG.Tweening;
using Pathfinding.Serialization.JsonFx;

namespace IxdeZo.UI
{
    public class UpgradeWindowUI : MMUIBaseWindow
    {
        GameObject btn_back;
        LoopScrollView upgradeTaskScrollView;

        GameObject btn_upgrade;

        GameObject btn_upgradePage;
        GameObject btn_detail;
        GameObject btn_rebornDetail;
        GameObject haveNew;
        GameObject unfinishContent;
        GameObject taskPage;
        GameObject introPage;
        GameObject finishContent;

        DragModel DragHeroModel;
        UILabel label_upgradeTips;

        GameObject testButton;
        GameObject testButton1;
        //动作相关
        [SerializeField]
        GameObject[] HeroModels;
        /// <summary>
        /// Tab last chosen in PageSwitch, either upgradePage or introPage; RefreshUI uses it to
        /// decide which page to redraw.
        /// </summary>
        private string pageName = "upgradePage";
        #region UI Register
        //消息类型注册
        public void Register(String type)
        {
            Singleton<MessageManager>.Instance.AddListener(new MessageDelegate(EventHandler), type);
        }
        //消息反初始化
        public void Obsolete()
        {
        }
        /// <summary>
        /// Messages are ignored while the window's object is inactive, since OnWindowOpen refreshes
        /// anyway; only the three listed keys trigger a redraw.
        /// </summary>
        public void EventHandler(string key, Hashtable hash)
        {
            if (gameObject.activeSelf == false)
            {
                return;
            }
            if (key == "Upgrade_hero" || key == "Reborn_hero" || key == "FastFight")
            {
                RefreshUI();
            }
        }
        #endregion

        #region MMUIBaseWindow implementations
        public override void OnInitialize()
        {
            base.OnInitialize();
            // Subscribes to the Data channel; OnDestroy removes the listener from the same
            // channel.
            Register("Data");
            UIEventListener.Get(btn_back).onClick = ClosePage;
            UIEventListener.Get(btn_rebornDetail).onClick = (go) =>
            {
                Singleton<FensaVel.UI.MMUIManager>.Instance.OpenWindow("RevivalRulePopup");
            };

            // These two buttons call the upgrade manager directly to show the revival popup and to
            // run the upgrade success flow.
            UIEventListener.Get(testButton).onClick = (go) =>
            {
                Singleton<UpgradeManager>.Instance.ShowRevivalPopup();
            };

            UIEventListener.Get(testButton1).onClick = (go) =>
            {
                Singleton<UpgradeManager>.Instance.WhenUpgradeSuccess();
            };
        }

        public override void LoadContent()
        {
            btn_back = MMUIHelper.FindDeepChild(gameObject, "btn_back").gameObject;
            upgradeTaskScrollView = MMUIHelper.FindDeepChild<LoopScrollView>(gameObject, "contentPanel");

            btn_upgrade = MMUIHelper.FindDeepChild(gameObject, "btn_upgrade").gameObject;
            btn_upgradePage = MMUIHelper.FindDeepChild(gameObject, "btn_upgradePage").gameObject;
            btn_detail = MMUIHelper.FindDeepChild(gameObject, "btn_detail").gameObject;
            btn_rebornDetail=MMUIHelper.FindDeepChild(gameObject, "btn_rebornDetail").gameObject;
            haveNew = MMUIHelper.FindDeepChild(gameObject, "haveNew").gameObject;
            unfinishContent = MMUIHelper.FindDeepChild(gameObject, "Content").gameObject;
            finishContent = MMUIHelper.FindDeepChild(gameObject, "EndContent").gameObject;

            taskPage = MMUIHelper.FindDeepChild(gameObject, "taskPage").gameObject;
            introPage = MMUIHelper.FindDeepChild(gameObject, "introPage").gameObject;

            DragHeroModel = MMUIHelper.FindDeepChild<DragModel>(gameObject, "HeroModelBg");
            label_upgradeTips = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_upgradeTips");

            //Test
            testButton = MMUIHelper.FindDeepChild(gameObject, "testButton").gameObject;
            testButton1 = MMUIHelper.FindDeepChild(gameObject, "testButton1").gameObject;
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // RefreshUI runs before PageSwitch, so it first redraws the tab remembered from the
            // last visit; PageSwitch then always selects the task tab and redraws the task list.
            RefreshUI();
            PageSwitch(btn_upgradePage);
            // Every model is turned back to a yaw of -180 degrees on each open.
            foreach (GameObject go in HeroModels)
            {
                go.transform.localEulerAngles = new Vector3(0f, -180f, 0);
            }

        }

        public override void OnWindowClose(Hashtable hash)
        {
            base.OnWindowClose(hash);
        }

        public override void OnDestroy()
        {
            Singleton<MessageManager>.Instance.RemoveListener(new MessageDelegate(EventHandler), "Data");
        }
        #endregion

        public void ClosePage(GameObject btn)
        {
            Singleton<MMUIManager>.Instance.CloseWindow("UpgradeWindow");
            Singleton<MMUIManager>.Instance.OpenWindow("HeroDetailWindow");
        }

        public void RefreshUI()
        {
            foreach( GameObject go in HeroModels)
            {
                
                // Models are matched by name to the numeric value of the hero type, for example
                // Hero_3 for type value 3; all other models are hidden.
                if (go.name == "Hero_" + ((int)(User.Me.CurHero.HeroType)))
                {
                    go.SetActive(true);
                    DragHeroModel.DragedModel = go;

                    FashionCptData curFashionData = Singleton<FashionManager>.Instance.GetFashionCptData(User.Me.CurHero);
                    //等级大于9级时，让模型固定为最后一个等级的形象，以做兼容
                    curFashionData.bodyID = curFashionData.bodyID >= 5 ? 5 : Mathf.Min(5, (int)Singleton<UpgradeManager>.Instance.currentLevel / 2 + 1);

                    go.GetComponent<FashionCpt>().SetFashion(curFashionData, 0);
                }
                else
                {
                    go.SetActive(false);
                }
            }

            // Assigning onClick replaces any earlier handler, so repeated refreshes do not stack
            // upgrade calls.
            UIEventListener.Get(btn_upgrade).onClick = (go) =>
            {
                Singleton<UpgradeManager>.Instance.GoUpgrade();
            };

            if (Singleton<NewLogicManager>.Instance.IsUpgradeAvailable == true)
            {
                haveNew.gameObject.SetActive(true);
            }
            else
            {
                haveNew.gameObject.SetActive(false);
            }

            // Any target type other than Upgrade is treated as rebirth, which also shows the
            // rebirth rules button.
            if (Singleton<UpgradeManager>.Instance.TargetType == UpgradeType.Upgrade)
            {
                btn_rebornDetail.gameObject.SetActive(false);
                MMUIHelper.FindDeepChild<UILabel>(btn_upgrade, "label_upgrade").text = Localization.Get("lvlup");
                MMUIHelper.FindDeepChild<UILabel>(btn_upgradePage, "Label").text = Localization.Get("upgradeTask");
                MMUIHelper.FindDeepChild<UILabel>(btn_detail, "Label").text = Localization.Get("upgradeIntro");
                label_upgradeTips.text = "完成以下所有进阶任务才能进阶";
            }
            else
            {
                btn_rebornDetail.gameObject.SetActive(true);
                MMUIHelper.FindDeepChild<UILabel>(btn_upgrade, "label_upgrade").text = Localization.Get("reborn");
                MMUIHelper.FindDeepChild<UILabel>(btn_upgradePage, "Label").text = Localization.Get("rebornTask"); 
                MMUIHelper.FindDeepChild<UILabel>(btn_detail, "Label").text = Localization.Get("heroTypeIntro");
                label_upgradeTips.text = "完成以下所有转生任务才能转生";
            }
            // At the maximum level this branch runs after the badge was set above and hides it
            // again, and the tab handlers are left as they were.
            if (Singleton<UpgradeManager>.Instance.IsMax)
            {
                finishContent.gameObject.SetActive(true);
                unfinishContent.gameObject.SetActive(false);
                haveNew.gameObject.SetActive(false);
            }
            else
            {
                UIEventListener.Get(btn_upgradePage).onClick = (PageSwitch);
                UIEventListener.Get(btn_detail).onClick = (PageSwitch);
                finishContent.gameObject.SetActive(false);
                unfinishContent.gameObject.SetActive(true);

                // Only the visible tab is redrawn, chosen by pageName.
                if(pageName=="upgradePage")
                {
                    RefreshTask();
                }
                else
                {
                    introPage.GetComponent<IntroPageUI>().RefreshUI();
                }
            }
        }

        public void PageSwitch(GameObject btn)
        {
            // At the maximum level the tabs do nothing, matching the finished panel shown by
            // RefreshUI.
            if(Singleton<UpgradeManager>.Instance.IsMax)
            {
                return;
            }
            // Both pages are hidden and both tabs are set to the unselected sprite first, then
            // only the clicked one is turned on. spriteName and normalSprite are both set so the
            // button's normal state keeps the new sprite.
            taskPage.gameObject.SetActive(false);
            introPage.gameObject.SetActive(false);
            btn_upgradePage.GetComponent<UISprite>().spriteName = "4.1_button_2_2";
            btn_upgradePage.GetComponent<UIButton>().normalSprite = "4.1_button_2_2";
            btn_detail.GetComponent<UISprite>().spriteName = "4.1_button_2_2";
            btn_detail.GetComponent<UIButton>().normalSprite = "4.1_button_2_2";
            // Any caller object not named btn_upgradePage opens the intro page.
            if (btn.name == "btn_upgradePage")
            {
                btn_upgradePage.GetComponent<UISprite>().spriteName = "4.1_button_2_1";
                btn_upgradePage.GetComponent<UIButton>().normalSprite = "4.1_button_2_1";
                taskPage.gameObject.SetActive(true);

                RefreshTask();
                pageName = "upgradePage";
            }
            else
            {
                btn_detail.GetComponent<UISprite>().spriteName = "4.1_button_2_1";
                btn_detail.GetComponent<UIButton>().normalSprite = "4.1_button_2_1";
                introPage.gameObject.SetActive(true);
                introPage.GetComponent<IntroPageUI>().RefreshUI();
                pageName = "introPage";
            }
        }

        public void RefreshTask()
        {
            List<LoopItemData> showList = new List<LoopItemData>();

            List<UpgradeTaskInfo> taskList = Singleton<UpgradeManager>.Instance.CurrentUpgradeTaskList;

            // Sort works in place on the manager's own list, so the new order is kept there as
            // well.
            taskList.Sort(new TaskStateComparator<UpgradeTaskInfo>());

            for (int i = 0; i < taskList.Count; i++)
            {
                UpgradeTaskItem.TaskItemData itemData = new UpgradeTaskItem.TaskItemData(taskList[i]);
                showList.Add(itemData);
            }

            //显示任务lists的顺序从上至下,[current][finished]
            upgradeTaskScrollView.CommonInitOrReset(showList, OnInitDailyTasklData);
        }

        /// <summary>
        /// Called by the scroll view for each row it fills: the item data is cast back to
        /// TaskItemData and its task is handed to the row's UpgradeTaskItem, which redraws it.
        /// </summary>
        void OnInitDailyTasklData(LoopItemObject upgradetask, LoopItemData itemData)
        {
            UpgradeTaskItem.TaskItemData data = itemData as UpgradeTaskItem.TaskItemData;
            UpgradeTaskItem thisTask = upgradetask.widget.GetComponent<UpgradeTaskItem>();
            thisTask.SetThisTaskInfo(data.UpgradeTaskData);
        }
    }
}
