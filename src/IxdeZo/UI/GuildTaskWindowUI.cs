/*
 * Shows the player's three current guild tasks, the remaining daily completion count, the task
 * refresh price and the guild's gold. Labels and buttons are found by name in LoadContent, and
 * click handlers are attached in OnInitialize. RefreshWindow reads task slots 1 to 3 from
 * GuildTaskManager and draws each through InitATask. It runs whenever the window opens, after a
 * refresh button is clicked, and when a matching "Data" message arrives while the window is
 * active. Accept-button clicks use the task infos cached by the last RefreshWindow: they either
 * jump to the task or hand it to GuildTaskManager to finish.
 */
namespace IxdeZo.UI
{
    using IxdeZo.Data;
    using FensaVel;
    using FensaVel.UI;
    using System;
    using System.Collections;
    using UnityEngine;

    public class GuildTaskWindowUI : MMUIBaseWindow
    {
        private UISprite guildIcon;
        /// <summary>
        /// Found under the node named "chanceCount"; RefreshWindow writes the
        /// remaining-versus-daily completion count here.
        /// </summary>
        private UILabel remainTaskTime;
        private GameObject btn_help;
        private GameObject btn_refreshTask;
        /// <summary>
        /// Found under the node named "btn_refresh (1)" in the prefab.
        /// </summary>
        private GameObject btn_refreshAll;
        private GameObject btn_back;
        private GameObject btn_guildGold;
        /// <summary>
        /// Lives under btn_guildGold; RefreshWindow sets it, and so does the "GuildGold" message
        /// without a full refresh.
        /// </summary>
        private UILabel curGuildGold;

        private GameObject task1;
        private GameObject task2;
        private GameObject task3;

        /// <summary>
        /// Each is the "btn_accept" child of the matching task panel; InitATask switches its
        /// "get"/"go" children and sprite.
        /// </summary>
        private GameObject btn_task1;
        private GameObject btn_task2;
        private GameObject btn_task3;

        /// <summary>
        /// Null until the first RefreshWindow; the accept-click handlers return early while these
        /// are null.
        /// </summary>
        private GuildTaskInfo task1info;
        private GuildTaskInfo task2info;
        private GuildTaskInfo task3info;
        /// <summary>
        /// The button fields must already be set by LoadContent, because this wires them straight
        /// away and subscribes to the "Data" message channel.
        /// </summary>
        public override void OnInitialize()
        {
            base.OnInitialize();
            this.Register("Data");
            UIEventListener.Get(this.btn_help).onClick = new UIEventListener.VoidDelegate(this.OnHelpButtonClick);
            UIEventListener.Get(this.btn_back).onClick = new UIEventListener.VoidDelegate(this.OnBackButtonClick);
            UIEventListener.Get(this.btn_refreshTask).onClick = new UIEventListener.VoidDelegate(this.OnRefreshButtonClick);
            UIEventListener.Get(this.btn_refreshAll).onClick = new UIEventListener.VoidDelegate(this.OnRefreshAllButtonClick);

            UIEventListener.Get(this.btn_task1).onClick = new UIEventListener.VoidDelegate(this.OnT1ButtonClick);
            UIEventListener.Get(this.btn_task2).onClick = new UIEventListener.VoidDelegate(this.OnT2ButtonClick);
            UIEventListener.Get(this.btn_task3).onClick = new UIEventListener.VoidDelegate(this.OnT3ButtonClick);
        }

        /// <summary>
        /// Removes the same handler and type that Register added, so the manager stops calling into
        /// a destroyed window.
        /// </summary>
        public override void OnDestroy()
        {
            MessageManager.Instance.RemoveListener(new MessageDelegate(this.EventHandler), "Data");
            base.OnDestroy();
        }

        /// <summary>
        /// Redraws on every open, which also picks up any messages that EventHandler skipped while
        /// the window was inactive.
        /// </summary>
        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            this.RefreshWindow();
        }

        /// <summary>
        /// Every lookup is by child name, so these strings must match the prefab hierarchy exactly.
        /// </summary>
        public override void LoadContent()
        {
            this.guildIcon = MMUIHelper.FindDeepChild(gameObject, "guildIcon").gameObject.GetComponent<UISprite>();
            this.remainTaskTime = MMUIHelper.FindDeepChild(gameObject, "chanceCount").gameObject.GetComponent<UILabel>();
            this.btn_help = MMUIHelper.FindDeepChild(gameObject, "btn_help").gameObject;
            this.btn_refreshTask = MMUIHelper.FindDeepChild(gameObject, "btn_refresh").gameObject;
            this.btn_refreshAll = MMUIHelper.FindDeepChild(gameObject, "btn_refresh (1)").gameObject;
            this.btn_back = MMUIHelper.FindDeepChild(gameObject, "btn_back").gameObject;
            this.btn_guildGold = MMUIHelper.FindDeepChild(gameObject, "btn_curGuildGold").gameObject;
            this.curGuildGold = this.btn_guildGold.transform.FindChild("goldLabel").gameObject.GetComponent<UILabel>();

            this.task1 = MMUIHelper.FindDeepChild(gameObject, "Task1").gameObject;
            this.task2 = MMUIHelper.FindDeepChild(gameObject, "Task2").gameObject;
            this.task3 = MMUIHelper.FindDeepChild(gameObject, "Task3").gameObject;

            this.btn_task1 = this.task1.transform.FindChild("btn_accept").gameObject;
            this.btn_task2 = this.task2.transform.FindChild("btn_accept").gameObject;
            this.btn_task3 = this.task3.transform.FindChild("btn_accept").gameObject;
        }
        /// <summary>
        /// Adds a listener for the given message type; only OnDestroy removes it, so calling
        /// this more than once would deliver each message more than once.
        /// </summary>
        public void Register(string type)
        {
            MessageManager.Instance.AddListener(new MessageDelegate(this.EventHandler), type);
        }

        public void Obsolete()
        {
        }

        /// <summary>
        /// Drops every message while the window's object is inactive; OnWindowOpen redraws later to
        /// make up for it.
        /// </summary>
        public void EventHandler(string key, Hashtable hash)
        {
            if (!base.gameObject.activeSelf)
            {
                return;
            }
            if (key == "SetGuildTaskValue")
            {
                this.RefreshWindow();
            }
            else if (key == "RefreshGuildData")
            {
                this.RefreshWindow();
            }
            // Updates only the gold label, reading the new amount from the message's "newValue"
            // entry, which must be present.
            if (key == "GuildGold")
            {
                this.curGuildGold.text = hash["newValue"].ToString();
            }
            if (key == "ReceiveGuildTask")
            {
                this.RefreshWindow();
            }
        }

        private void OnHelpButtonClick(GameObject btn)
        {
            // Shows a fixed help text in a normal message box, with its own title.
            MessageHelper.ShowNormalText("1.每人每天可完成5个公会任务,次数在5:00刷新.\n2.每当公会任务被完成并领取时,新的任务会自动刷新.\n", "公会任务");
        }

        private void OnBackButtonClick(GameObject btn)
        {
            // Closes this window before opening the guild main window.
            MMUIManager.Instance.CloseWindow("GuildTaskWindow");
            MMUIManager.Instance.OpenWindow("GuildMainWindow");
        }

        private void OnRefreshButtonClick(GameObject btn)
        {
            // The button stored as btn_refreshTask calls RefreshAllTask and then redraws at once
            // from the manager's current state.
            GuildTaskManager.Instance.RefreshAllTask();
            this.RefreshWindow();
        }

        private void OnRefreshAllButtonClick(GameObject btn)
        {
            // The button stored as btn_refreshAll calls AutoRefreshTask and then redraws.
            GuildTaskManager.Instance.AutoRefreshTask();
            this.RefreshWindow();
        }

        private void OnT1ButtonClick(GameObject btn)
        {
            // Guards against a click before RefreshWindow has filled the slot.
            if (this.task1info == null)
                return;

            // An unfinished task sends the player to its jump target; a completed one is passed to
            // FinishTask to claim it.
            if (!this.task1info.IsCompleted)
            {
                JumpHelper.JumpTo(this.task1info.TaskJumpKey);
            }
            else
            {
                GuildTaskManager.Instance.FinishTask(this.task1info);
            }
        }

        /// <summary>
        /// Same logic as OnT1ButtonClick, for slot 2.
        /// </summary>
        private void OnT2ButtonClick(GameObject btn)
        {
            if (this.task2info == null)
                return;

            if (!this.task2info.IsCompleted)
            {
                JumpHelper.JumpTo(this.task2info.TaskJumpKey);
            }
            else
            {
                GuildTaskManager.Instance.FinishTask(this.task2info);
            }
        }

        /// <summary>
        /// Same logic as OnT1ButtonClick, for slot 3.
        /// </summary>
        private void OnT3ButtonClick(GameObject btn)
        {
            if (this.task3info == null)
                return;

            if (!this.task3info.IsCompleted)
            {
                JumpHelper.JumpTo(this.task3info.TaskJumpKey);
            }
            else
            {
                GuildTaskManager.Instance.FinishTask(this.task3info);
            }
        }
        /// <summary>
        /// Slots 1, 2 and 3 must all exist in CurrentGuildTaskDic, because each is read by key and
        /// drawn before being cached.
        /// </summary>
        private void RefreshWindow()
        {
            this.InitATask(this.task1, GuildTaskManager.Instance.CurrentGuildTaskDic[1]);
            this.task1info = GuildTaskManager.Instance.CurrentGuildTaskDic[1];
            this.InitATask(this.task2, GuildTaskManager.Instance.CurrentGuildTaskDic[2]);
            this.task2info = GuildTaskManager.Instance.CurrentGuildTaskDic[2];
            this.InitATask(this.task3, GuildTaskManager.Instance.CurrentGuildTaskDic[3]);
            this.task3info = GuildTaskManager.Instance.CurrentGuildTaskDic[3];
            // The sprite name is the fixed prefix plus the guild icon ID, so ID 7 gives
            // "5.8_tb_7".
            this.guildIcon.spriteName = "5.8_tb_" + GuildDataManager.Instance.MyCurrentGuildStatus.BasicGuildData.GuildIconID.ToString();
            // Remaining = daily limit minus finished count; with a limit of 5 and 2 finished
            // tasks, this shows "3/5".
            this.remainTaskTime.text = "今日剩余完成次数: " + (GuildTaskManager.Instance.GuildDailyTimes - GuildTaskManager.Instance.FinishedGuildTaskList.Count).ToString() + "/" + GuildTaskManager.Instance.GuildDailyTimes.ToString();
            this.btn_refreshTask.transform.FindChild("goldLabel").gameObject.GetComponent<UILabel>().text = GuildTaskManager.Instance.GuildRefreshPrice.ToString();
            // A price of zero replaces the numeric text with a free label.
            if (GuildTaskManager.Instance.GuildRefreshPrice == 0)
            {
                this.btn_refreshTask.transform.FindChild("goldLabel").gameObject.GetComponent<UILabel>().text = "免费";
            }
            this.curGuildGold.text = GuildDataManager.Instance.MyGuildGoldNumber.ToString();
        }

        /// <summary>
        /// Fills one task panel from its data: title, description, two reward rows, a 1–3 star
        /// level and the accept button state.
        /// </summary>
        private void InitATask(GameObject taskObj, GuildTaskInfo data)
        {
            taskObj.transform.FindChild("info1").FindChild("title").gameObject.GetComponent<UILabel>().text = data.TaskName;
            taskObj.transform.FindChild("info1").FindChild("des").gameObject.GetComponent<UILabel>().text = data.TaskDescribe;

            UILabel labelItem1 = taskObj.transform.FindChild("info1").FindChild("p1").FindChild("p1name").gameObject.GetComponent<UILabel>();
            UILabel labelItem2 = taskObj.transform.FindChild("info1").FindChild("p2").FindChild("p2name").gameObject.GetComponent<UILabel>();
            UISprite spriteItem1 = taskObj.transform.FindChild("info1").FindChild("p1").FindChild("p1icon").gameObject.GetComponent<UISprite>();
            UISprite spriteItem2 = taskObj.transform.FindChild("info1").FindChild("p2").FindChild("p2icon").gameObject.GetComponent<UISprite>();

            UILabel valueItem1 = taskObj.transform.FindChild("info1").FindChild("p1").FindChild("p1value").gameObject.GetComponent<UILabel>();
            UILabel valueItem2 = taskObj.transform.FindChild("info1").FindChild("p2").FindChild("p2value").gameObject.GetComponent<UILabel>();

            GameObject star1 = taskObj.transform.FindChild("star1").gameObject;
            GameObject star2 = taskObj.transform.FindChild("star2").gameObject;
            GameObject star3 = taskObj.transform.FindChild("star3").gameObject;


            // Both reward slots are read by index, so RewardList needs at least two entries. A
            // null slot leaves that row showing whatever an earlier call wrote.
            if (data.RewardList[0] != null)
            {
                switch (data.RewardList[0].RewardType)
                {
                    case CommonRewardType.GuildGold:
                        labelItem1.text = "公会币";
                        spriteItem1.spriteName = "ding_5_15";
                        break;

                    // Item rewards take their name from the item, and their sprite from
                    // ItemUIUtil.GetItemName.
                    case CommonRewardType.Item:
                        labelItem1.text = data.RewardList[0].Item.Name;
                        spriteItem1.spriteName = ItemUIUtil.GetItemName(data.RewardList[0].Item);

                        break;

                    case CommonRewardType.Gold:
                        labelItem1.text = "金币";
                        spriteItem1.spriteName = "ding_5_1";
                        break;
                }
                // The amount is written even when the reward type matches none of the cases, which
                // leaves name and icon unchanged.
                valueItem1.text = data.RewardList[0].Value.ToString();
            }


            if (data.RewardList[1] != null)
            {
                switch (data.RewardList[1].RewardType)
                {
                    case CommonRewardType.GuildGold:
                        labelItem2.text = "公会币";
                        spriteItem2.spriteName = "ding_5_15";
                        break;

                    case CommonRewardType.Item:
                        labelItem2.text = data.RewardList[1].Item.Name;
                        spriteItem2.spriteName = ItemUIUtil.GetItemName(data.RewardList[1].Item);
                        break;

                    case CommonRewardType.Gold:
                        labelItem2.text = "金币";
                        spriteItem2.spriteName = "ding_5_1";
                        break;
                }
                valueItem2.text = data.RewardList[1].Value.ToString();
            }

            // All stars are cleared first, because panels are reused between refreshes.
            star1.SetActive(false);
            star2.SetActive(false);
            star3.SetActive(false);

            // Level 1 shows one star and level 2 shows two. Any other level, including 0 or above
            // 3, shows three.
            if (data.Level == 1)
            {
                star1.SetActive(true);
            }
            else if (data.Level == 2)
            {
                star1.SetActive(true);
                star2.SetActive(true);
            }
            else
            {
                star1.SetActive(true);
                star2.SetActive(true);
                star3.SetActive(true);
            }


            // The button is picked by the panel's name. If no name matches, the window's own
            // object is used and the status methods would look for children it may not have.
            GameObject btn = this.gameObject;

            if (taskObj.name == "Task1")
                btn = this.btn_task1;
            else if (taskObj.name == "Task2")
                btn = this.btn_task2;
            else if (taskObj.name == "Task3")
                btn = this.btn_task3;

            // A completed task gets the claim look; otherwise it shows progress toward its target.
            if (data.IsCompleted)
            {
                TaskBtnFinishStatus(btn);
            }
            else
            {
                TaskBtnGotStatus(btn, data);
            }
        }

        /// <summary>
        /// Shows the "go" child with progress such as "3/10" (CurrentValue over TargetValue) and
        /// hides "get".
        /// </summary>
        private void TaskBtnGotStatus(GameObject btn, GuildTaskInfo data)
        {
            btn.transform.FindChild("get").gameObject.SetActive(false);
            btn.transform.FindChild("go").gameObject.SetActive(true);
            btn.transform.FindChild("go").FindChild("kuang").FindChild("progressLabel").gameObject.GetComponent<UILabel>().text = data.CurrentValue.ToString() + "/" + data.TargetValue.ToString();

            // Setting UIButton.normalSprite as well keeps the button from reverting to its old
            // sprite when its hover or press state resets.
            btn.GetComponent<UISprite>().spriteName = "4.1_button_1_1";
            btn.GetComponent<UIButton>().normalSprite = "4.1_button_1_1";
        }

        /// <summary>
        /// Shows the "get" child and hides "go", then applies the second button sprite the same way
        /// TaskBtnGotStatus applies the first.
        /// </summary>
        private void TaskBtnFinishStatus(GameObject btn)
        {
            btn.transform.FindChild("get").gameObject.SetActive(true);
            btn.transform.FindChild("go").gameObject.SetActive(false);

            btn.GetComponent<UISprite>().spriteName = "4.1_button_1_2";
            btn.GetComponent<UIButton>().normalSprite = "4.1_button_1_2";
        }
    }
}
