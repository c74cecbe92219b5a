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
        /// The layer's boss is down: the layer counts, the last one finishes the area.
        /// </summary>
        public void OnSecretBossClear()
        {
            StageShell shell = IxdeZo.Utils.Singleton<StageShell>.Instance;
            shell.m_PendingSecretBoss = false;
            shell.m_FightingSecretBoss = false;
            TeamSecretInfo info = this.CurrentSecretInfo;
            if (info.ID == 0 || info.IsFinished)
            {
                return;
            }
            info.CurrentLayer = info.CurrentLayer + 1;
            if (info.CurrentLayer >= info.TotalLayer)
            {
                info.IsFinished = true;
                info.HasAllPass = true;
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
    }
}
