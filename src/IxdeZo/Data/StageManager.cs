using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// The stage being fought: the monsters killed in it (ten open the boss), whether the boss is
    /// challenged by itself, and the clear that pays out and opens the next stage.
    /// </summary>
    public class StageManager : Singleton<StageManager>
    {
        public const int KillsForBoss = 10;

        public int mKilledInStage;

        public bool isAutoChallenge = true;

        public int LastClearGold;

        public int LastClearExp;

        /// <summary>
        /// The stage fought now: the hero's farthest stage.
        /// </summary>
        public int CurrentStageID
        {
            get { return this.curStageId > 0 ? this.curStageId : (int)User.Me.CurHero.CurMaxStage; }
        }

        public void OnMonsterKilled()
        {
            mKilledInStage++;
            Singleton<MessageManager>.Instance.CastEvent("Stage", "MonsterKilled");
            Singleton<MessageManager>.Instance.CastEvent("Stage", "NormalMonsterKill");
            // With the challenge automatic, the boss comes once the kills are made.
            if (mKilledInStage == KillsForBoss && isAutoChallenge)
                IxdeZo.Stage.StageShell.Instance.StartBossFight();
        }

        /// <summary>
        /// The stage's boss is beaten: gold and experience for the stage, the next stage opens and
        /// the kill count starts again. Returns true when the stage is a boss stage (every fifth),
        /// which drops the big chest (GetStageChest).
        /// </summary>
        public bool OnStageClear()
        {
            int stage = CurrentStageID;
            StageInfo cleared = CurrentStage;
            LastClearGold = 100 * stage;
            LastClearExp = 50 * stage;
            HeroInfo hero = User.Me.CurHero;
            hero.Gold += LastClearGold;
            hero.AddExp(LastClearExp);
            if (stage + 1 > (int)hero.CurMaxStage)
                hero.CurMaxStage = stage + 1;
            GotoNextStage();
            UpdateStageData();
            bool isBoss = cleared != null ? cleared.IsBossStage : stage % 5 == 0;
            if (isBoss && cleared != null)
                GetStageChest(cleared);
            Singleton<MessageManager>.Instance.CastEvent("Data", "Gold");
            Singleton<MessageManager>.Instance.CastEvent("Data", "GainExp");
            Singleton<MessageManager>.Instance.CastEvent("Data", "StageClear");
            return isBoss;
        }

        /// <summary>
        /// The stage fought now (after a teleport, one already passed); 0 before the first set.
        /// </summary>
        private int curStageId;

        public List<StageInfo> StageInfoList = new List<StageInfo>();

        /// <summary>
        /// The stage chests: chest n opens once the hero has passed stage 10·n.
        /// </summary>
        public List<StageChestInfo> StageChestRewardList = new List<StageChestInfo>();

        /// <summary>
        /// The stage fought now; past the table's end, its last stage.
        /// </summary>
        public StageInfo CurrentStage
        {
            get
            {
                int id = CurrentStageID;
                StageInfo info = StageInfoList.Find(s => s.ID == id);
                if (info == null && StageInfoList.Count > 0)
                    info = StageInfoList[StageInfoList.Count - 1];
                return info;
            }
        }

        [SingletonData("Init", "IxdeZo.Data.GeniusManager.InitLocalData", "IxdeZo.Data.ItemManager.InitLocalData")]
        public override void InitLocalData()
        {
            List<StageData> stageRows = new List<StageData>();
            JsonHelper.LoadJson_ListFromAB("StageData", stageRows);
            StageInfoList.Clear();
            foreach (StageData row in stageRows)
            {
                StageInfoList.Add(new StageInfo(row));
            }
            List<StageChestData> chestRows = new List<StageChestData>();
            JsonHelper.LoadJson_ListFromAB("StageChestData", chestRows);
            StageChestRewardList.Clear();
            foreach (StageChestData row in chestRows)
            {
                StageChestRewardList.Add(new StageChestInfo(row));
            }
        }

        /// <summary>
        /// Teleports the fight to a stage already passed, for one of today's teleports: the kill
        /// count starts again there and the map closes on the fight.
        /// </summary>
        public bool OnRush(StageInfo sInfo)
        {
            if (sInfo == null || sInfo.ID >= (int)User.Me.CurHero.CurMaxStage)
                return false;
            DailyDataManager daily = Singleton<DailyDataManager>.Instance;
            if (daily.LeftStageRushTime <= 0)
                return false;
            daily.LeftStageRushTime--;
            daily.SaveStageDaily();
            SetStageData(sInfo.ID);
            isAutoChallenge = true;
            IxdeZo.Stage.StageShell stage = IxdeZo.Stage.StageShell.Instance;
            if (stage.IsStart)
            {
                stage.SwitchVisualScene();
                stage.Start();
            }
            FensaVel.UI.MMUIManager.Instance.CloseWindow("StagePopup");
            FensaVel.UI.MMUIManager.Instance.CloseWindow("BigMapWindow");
            Singleton<MessageManager>.Instance.CastEvent("Stage", "RushStage");
            return true;
        }

        /// <summary>
        /// The equipment the last stage chest held.
        /// </summary>
        public List<EquipInfo> CurDropList = new List<EquipInfo>();

        [SingletonData("InitEventListener")]
        public override void InitEventListener()
        {
            Singleton<MessageManager>.Instance.AddListener(DataEventHandler, "Data");
        }

        [SingletonData("NewHeroData")]
        public override void InitNewHeroData()
        {
            Refresh();
        }

        public void DataEventHandler(string message, System.Collections.Hashtable data)
        {
            if (message == "GameStart")
            {
                Refresh();
            }
        }

        /// <summary>
        /// Back to the hero's farthest stage.
        /// </summary>
        public void Refresh()
        {
            SetStageData((int)User.Me.CurHero.CurMaxStage);
        }

        /// <summary>
        /// The fight goes on at the given stage, from no kills.
        /// </summary>
        public void SetStageData(int stageId)
        {
            curStageId = stageId;
            mKilledInStage = 0;
        }

        public void UpdateStageData()
        {
            User.Me.Save();
        }

        /// <summary>
        /// After a clear, on to the stage after the one cleared.
        /// </summary>
        public void GotoNextStage()
        {
            SetStageData(CurrentStageID + 1);
        }

        /// <summary>
        /// The chest a boss stage drops: an equipment of the stage's drop level for each colour
        /// whose drop number it reaches. It waits to be opened (EDStageChestManager), which puts
        /// them into the bag while it has room (a grade set to auto-sell is sold, GainEquip).
        /// </summary>
        public void GetStageChest(StageInfo target)
        {
            CurDropList = new List<EquipInfo>();
            foreach (KeyValuePair<EquipColor, float> drop in target.EquipDropNumDic)
            {
                if (drop.Value > 0f && UnityEngine.Random.value < drop.Value)
                {
                    CurDropList.Add(Singleton<EquipManager>.Instance.CreateEquip(target.EDropLevel, drop.Key));
                }
            }
            List<CommonRewardData> rewards = CurDropList.ConvertAll(equip => new CommonRewardData(CommonRewardType.Equip, 1) { Equip = equip });
            Singleton<EDStageChestManager>.Instance.AddStageChest(new EDStageChestInfo(target.ID, true, rewards));
        }
    }
}
