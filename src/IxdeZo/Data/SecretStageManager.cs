using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.Stage;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    /// The team dungeons: each area's layers cleared, the teammate chosen for the next fight and
    /// the resets left today. Progress is saved on this device.
    /// </summary>
    public class SecretStageManager : Singleton<SecretStageManager>
    {
        public const string SaveKey = "SecretStageData";

        public const int DailyResetCount = 1;

        public List<TeamSecretInfo> AllSecretInfoList = new List<TeamSecretInfo>();

        /// <summary>
        /// The area being fought (ID 0 when none was entered yet).
        /// </summary>
        public TeamSecretInfo CurrentSecretInfo = new TeamSecretInfo();

        public FriendInfo MyTeammate;

        public int LeftResetCount = DailyResetCount;

        public bool IsResetAvailable
        {
            get { return this.LeftResetCount > 0; }
            set { this.LeftResetCount = value ? System.Math.Max(this.LeftResetCount, 1) : 0; }
        }

        [SingletonData("Init", new string[0])]
        public override void InitLocalData()
        {
            this.AllSecretInfoList.Clear();
            foreach (TeamStageData data in MonoSingleton<LocalData>.Instance.TeamStageDataList)
            {
                this.AllSecretInfoList.Add(new TeamSecretInfo(data));
            }
        }

        [SingletonData("InitEventListener", new string[0])]
        public override void InitEventListener()
        {
            MonoSingleton<ServerManager>.Instance.DailyCommonRefreshServer += this.OnNewDay;
        }

        private void OnNewDay()
        {
            this.LeftResetCount = DailyResetCount;
            this.Save();
        }

        /// <summary>
        /// Opens the team choice for an area the hero's level has reached.
        /// </summary>
        public void ChooseSecret(TeamSecretInfo info)
        {
            if (User.Me.CurHero.CurLevel < info.OpenLevel)
            {
                MessageHelper.ShowShortMessage(info.OpenLevel.ToString() + "级开启！");
                return;
            }
            MMUIManager.Instance.OpenWindow("ChooseSecretPopup", MMUIHelper.Hash("SecretInfo", info));
        }

        public void SelectTeamMate(FriendInfo friend)
        {
            this.MyTeammate = friend;
            Singleton<MessageManager>.Instance.CastEvent("Data", "selectTeamMate");
        }

        /// <summary>
        /// Starts the next layer of an area with the chosen teammate.
        /// </summary>
        public bool StartSecret(TeamSecretInfo info)
        {
            if (this.MyTeammate == null || this.MyTeammate.Power == 0)
            {
                MessageHelper.ShowShortMessage("请先选择一名队友！");
                return false;
            }
            if (info.IsFinished)
            {
                MessageHelper.ShowShortMessage("该秘境已通关，请重置后再来！");
                return false;
            }
            this.CurrentSecretInfo = info;
            IxdeZo.Utils.Singleton<StageShell>.Instance.m_pendingStartSecret = true;
            MMUIManager.Instance.CloseWindow("ChooseSecretPopup");
            MMUIManager.Instance.CloseWindow("TeamWindow");
            Singleton<MessageManager>.Instance.CastEvent("Stage", "StartSecret");
            return true;
        }

        /// <summary>
        /// A monster group of the layer is down.
        /// </summary>
        public void OnSecretMonsterClear()
        {
            IxdeZo.Utils.Singleton<StageShell>.Instance.m_PendingSecretBoss = true;
        }

        /// <summary>
        /// The layer's boss is down: the layer counts, the last one finishes the area, and the team
        /// leaves the realm.
        /// </summary>
        public void OnSecretBossClear()
        {
            StageShell shell = IxdeZo.Utils.Singleton<StageShell>.Instance;
            shell.m_PendingSecretBoss = false;
            shell.m_FightingSecretBoss = false;
            shell.PendingExitSecret();
            TeamSecretInfo info = this.CurrentSecretInfo;
            if (info.ID == 0 || info.IsFinished)
            {
                return;
            }
            info.CurrentLayer = info.CurrentLayer + 1;
            if (info.CurrentLayer >= info.TotalLayer)
            {
                // The area's first clear gives its pet egg, a later clear its gift box (the hints
                // of SecretChooseItemUI); the popup's close opens the next one waiting.
                bool firstClear = !info.HasAllPass;
                PetDrawingManager pets = Singleton<PetDrawingManager>.Instance;
                if (firstClear)
                {
                    pets.AddPetEgg(this.GetAllCommonReward(info));
                }
                else
                {
                    pets.AddPetGift(this.GetAllCommonReward(info));
                }
                info.IsFinished = true;
                info.HasAllPass = true;
                if (!MMUIManager.Instance.IsWindowOpen("PetEggPopup"))
                {
                    RewardHelper.ShowPetChest(firstClear ? pets.UsePetEgg() : pets.UsePetGift(), firstClear ? "PetEgg" : "PetGift");
                }
            }
            this.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", "RefreshSecret");
        }

        /// <summary>
        /// Starts every area again from its first layer, once a day.
        /// </summary>
        public void ResetSecretData()
        {
            if (!this.IsResetAvailable)
            {
                MessageHelper.ShowShortMessage("今日重置次数已用完！");
                return;
            }
            this.LeftResetCount--;
            this.AllSecretInfoList.ForEach(t => t.ResetSecret());
            this.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", "ResetSecret");
        }

        public void Save()
        {
            SecretStageSave save = new SecretStageSave();
            save.LeftResetCount = this.LeftResetCount;
            save.Secrets = this.AllSecretInfoList.ConvertAll(t => t.GetSecretSaveData());
            PlayerPrefsX.SetString(SaveKey, JsonMapper.ToJson(save));
            PlayerPrefsX.Save();
        }

        [SingletonData("LoadData", new string[] { "InitLocalData" })]
        public void Load()
        {
            this.LeftResetCount = DailyResetCount;
            if (!PlayerPrefsX.HasKey(SaveKey))
            {
                return;
            }
            SecretStageSave save = JsonMapper.ToObject<SecretStageSave>(PlayerPrefsX.GetString(SaveKey));
            this.LeftResetCount = save.LeftResetCount;
            foreach (SecretSaveData data in save.Secrets ?? new List<SecretSaveData>())
            {
                TeamSecretInfo info = this.AllSecretInfoList.Find(t => t.ID == data.ID);
                if (info != null)
                {
                    info.LoadSaveData(data);
                }
            }
        }

        public class SecretStageSave
        {
            public int LeftResetCount;

            public List<SecretSaveData> Secrets;
        }
    
        /// <summary>
        /// The area as it stood when its last fight began; what the fight won is told against it.
        /// </summary>
        public TeamSecretInfo LastTimeSecretInfo = new TeamSecretInfo();

        /// <summary>
        /// The monster groups of the layer beaten in the fight going on.
        /// </summary>
        public int CurrentMonsterWaves;

        /// <summary>
        /// The teammate's hero as the server sent it, to fight beside the hero.
        /// </summary>
        public TeamPlayerInfo CurrentTeamMate;

        /// <summary>
        /// Called when a team fight that won a layer is left, to lead the player to the rewards.
        /// </summary>
        public System.Action ShowJumpToReward;

        /// <summary>
        /// The server's answers: the chosen teammate's hero record, or the saved progress.
        /// </summary>
        public void OnServerMessage(string pattern, JsonData node)
        {
            if (pattern == "getTeamMateData" && Extensions.ContainsKey(node, "HeroData"))
            {
                TeamPlayerInfo mate = new TeamPlayerInfo(User.Me.CurHero);
                mate.RefreshTeamData(node["HeroData"]);
                this.CurrentTeamMate = mate;
                Singleton<MessageManager>.Instance.CastEvent("Data", "selectTeamMate");
            }
            else if (pattern == "getSecretData")
            {
                this.LoadFromServer(node);
            }
        }

        /// <summary>
        /// At login or a refresh, takes the progress the server keeps when it sent one.
        /// </summary>
        public void HandlerLoginOrRefresh(JsonData node)
        {
            if (Extensions.ContainsKey(node, "secretData"))
            {
                this.LoadFromServer(node);
            }
        }

        /// <summary>
        /// The progress the server keeps (its "secretData"): resets left and each area's layers.
        /// </summary>
        public void LoadFromServer(JsonData data)
        {
            JsonData secretData = data["secretData"];
            string text = secretData.IsString ? secretData.ToString() : secretData.ToJson();
            SecretStageSave save = JsonMapper.ToObject<SecretStageSave>(text);
            this.LeftResetCount = save.LeftResetCount;
            foreach (SecretSaveData saveData in save.Secrets ?? new List<SecretSaveData>())
            {
                TeamSecretInfo info = this.AllSecretInfoList.Find(t => t.ID == saveData.ID);
                if (info != null)
                {
                    info.LoadSaveData(saveData);
                }
            }
            Singleton<MessageManager>.Instance.CastEvent("Data", "RefreshSecret");
        }

        /// <summary>
        /// True while a teammate is chosen and the chosen area still has a layer to fight.
        /// </summary>
        public bool TryGetIn()
        {
            return this.MyTeammate != null && this.MyTeammate.Power != 0 && this.CurrentSecretInfo.ID != 0
                && !this.CurrentSecretInfo.IsFinished;
        }

        /// <summary>
        /// The layer's fight begins: the area is kept as it stands, and no group is beaten yet.
        /// </summary>
        public void GoSecretFight(TeamSecretInfo teamSecretInfo)
        {
            this.CurrentSecretInfo = teamSecretInfo;
            this.LastTimeSecretInfo = teamSecretInfo.GetCopy();
            this.CurrentMonsterWaves = 0;
            IxdeZo.Utils.Singleton<StageShell>.Instance.m_FightingSecretMonsterGroup = true;
        }

        /// <summary>
        /// Asks the stage to leave the team fight once it can.
        /// </summary>
        public void PendingQuitSecret()
        {
            IxdeZo.Utils.Singleton<StageShell>.Instance.m_PendingExitSecrect = true;
        }

        /// <summary>
        /// Leaves the team fight; when it won a layer, the way to its rewards is shown.
        /// </summary>
        public void QuitSecret()
        {
            StageShell shell = IxdeZo.Utils.Singleton<StageShell>.Instance;
            shell.m_PendingExitSecrect = false;
            shell.m_PendingSecretBoss = false;
            shell.m_FightingSecretMonsterGroup = false;
            shell.m_FightingSecretBoss = false;
            bool wonLayer = this.LastTimeSecretInfo.ID == this.CurrentSecretInfo.ID && this.CurrentSecretInfo.ID != 0
                && this.CurrentSecretInfo.CurrentLayer > this.LastTimeSecretInfo.CurrentLayer;
            this.CurrentSecretInfo = new TeamSecretInfo();
            this.CurrentMonsterWaves = 0;
            this.CurrentTeamMate = null;
            Singleton<MessageManager>.Instance.CastEvent("Stage", "QuitSecret");
            if (wonLayer && this.ShowJumpToReward != null)
            {
                this.ShowJumpToReward();
            }
        }

        /// <summary>
        /// What the area's next layer gives: its gift, one more for each layer already won.
        /// </summary>
        public List<CommonRewardData> GetCommonReward(TeamSecretInfo teamSecretInfo)
        {
            List<CommonRewardData> rewardList = new List<CommonRewardData>();
            rewardList.Add(RewardHelper.GetCommonReward(CommonRewardType.Item, teamSecretInfo.GiftDropId, teamSecretInfo.CurrentLayer + 1));
            return rewardList;
        }

        /// <summary>
        /// What clearing the whole area gives: every layer's gift and the egg's pet fragment.
        /// </summary>
        public List<CommonRewardData> GetAllCommonReward(TeamSecretInfo teamSecretInfo)
        {
            int gifts = 0;
            for (int layer = 1; layer <= teamSecretInfo.TotalLayer; layer++)
            {
                gifts += layer;
            }
            List<CommonRewardData> rewardList = new List<CommonRewardData>();
            rewardList.Add(RewardHelper.GetCommonReward(CommonRewardType.Item, teamSecretInfo.GiftDropId, gifts));
            rewardList.Add(RewardHelper.GetCommonReward(CommonRewardType.PetFrag, teamSecretInfo.EggDropId, 1));
            return rewardList;
        }

        /// <summary>
        /// The level the current layer's monsters fight at: the boss's, else the hero's.
        /// </summary>
        private int SecretMonsterLevel
        {
            get
            {
                int level = this.CurrentSecretInfo.CurrentBossLevel;
                return level > 0 ? level : (int)User.Me.CurHero.CurLevel;
            }
        }

        /// <summary>
        /// A group of the layer: every monster of the table that is not a boss, at the layer's level.
        /// </summary>
        public List<MonsterInfo> GetSomeMonsters()
        {
            List<MonsterInfo> monsters = new List<MonsterInfo>();
            foreach (MonsterInfo row in Singleton<MonsterManager>.Instance.MonsterList)
            {
                if (!row.IsBoss)
                {
                    MonsterInfo monster = row.GetCopy();
                    monster.SetLevel(this.SecretMonsterLevel);
                    monsters.Add(monster);
                }
            }
            return monsters;
        }

        /// <summary>
        /// The layer's boss at its level (the table's first boss when the layer names none).
        /// </summary>
        public List<MonsterInfo> GetSecretBoss()
        {
            int bossId = this.CurrentSecretInfo.CurrentBossID;
            MonsterInfo row = Singleton<MonsterManager>.Instance.MonsterList.Find(m => bossId != 0 ? m.ID == bossId : m.IsBoss);
            List<MonsterInfo> bosses = new List<MonsterInfo>();
            if (row != null)
            {
                MonsterInfo boss = row.GetCopy();
                boss.SetLevel(this.SecretMonsterLevel);
                bosses.Add(boss);
            }
            return bosses;
        }
}
}
