/*
 * Holds the client's copy of the world boss state and talks to the server about it. Every request
 * is built by NewRequest, which adds the guild name to the hero request, and goes out through Send
 * with the command name as its reply key. HandleServerMessage gets every server message, keeps
 * those whose key starts with "worldBoss", reads the shared boss block when the answer has one,
 * and then acts on the key: it fills a ranking list, opens a window or finishes a fight.
 * InitEventListener must run before any answer can be read. StartWorldBossFight and
 * EndWorldBossFight bracket a fight, and LastFightDamageCount carries its damage from one to the
 * other.
 */
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using FensaVel.UI;
using IxdeZo.Stage;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    /// The world boss in play and which kill prizes the player has taken (one flag per level).
    /// The boss, its health and the damage rankings live on the server; the player's challenges
    /// and encourage boosts of the day are counted there too.
    /// </summary>
    public class WorldBossManager : Singleton<WorldBossManager>
    {
        /// <summary>
        /// ReadBoss overwrites this object's fields in place, so anything holding it sees each new
        /// answer.
        /// </summary>
        public WorldBossSimpleData CurWorldBossData = new WorldBossSimpleData();

        /// <summary>
        /// Entry i-1 is the flag for level i. ReadBoss rebuilds the list with one flag for each
        /// level below the current BossID, so BossID 4 gives three flags, for levels 1 to 3.
        /// </summary>
        public List<bool> BossKillPrizeRecordList = new List<bool>();

        /// <summary>
        /// Damage dealt to the world boss in the last fight.
        /// </summary>
        public int LastFightDamageCount;

        /// <summary>
        /// Only the starting value of ChallengeChanceRemain; the first boss block replaces it with
        /// the server's challengeRemain.
        /// </summary>
        public const int DailyChallengeCount = 3;

        public const int MaxEncourageCount = 10;

        /// <summary>
        /// StartWorldBossFight lowers this before the server answers, so a second start right away
        /// already sees the lower count.
        /// </summary>
        public int ChallengeChanceRemain = DailyChallengeCount;

        /// <summary>
        /// Never raised locally; only an answer that carries a boss block updates it, from
        /// encourageCount.
        /// </summary>
        public int EncourageCount;

        /// <summary>
        /// False while the day's ranking is being settled (from 0:00 to 5:00).
        /// </summary>
        public bool IsWorldBossAvailable = true;

        /// <summary>
        /// Kept in server order; ReadRank gives each row its position plus one as its rank.
        /// </summary>
        public List<WorldAttenderInfo> WorldRankDataList = new List<WorldAttenderInfo>();

        public List<WorldBossGuildRankShowData> GuildRankDataList = new List<WorldBossGuildRankShowData>();

        /// <summary>
        /// Set only when the hero's name appears in the ranking; otherwise it keeps its earlier
        /// value.
        /// </summary>
        public int MyCurRank;

        public long MyTotalDamage;

        /// <summary>
        /// Reset to 0 by each guild rank answer, so 0 means the hero has no guild or the guild is
        /// not listed.
        /// </summary>
        public int MyGuildCurRank;

        public long MyGuildTotalDamage;

        private ObscuredInt myCourageEssenceNumber;

        /// <summary>
        /// The currency of the world store, given for fighting the boss.
        /// </summary>
        public ObscuredInt MyCourageEssenceNumber
        {
            get { return this.myCourageEssenceNumber; }
            set
            {
                this.myCourageEssenceNumber = value;
                // Each set casts the event with the new value, even when the value is unchanged.
                Singleton<MessageManager>.Instance.CastEvent("Data", "CourageEssence", MMUIHelper.Hash("newValue", (int)value));
            }
        }

        /// <summary>
        /// The level being fought, from the boss table.
        /// </summary>
        public WorldBossData CurSelectWorldBoss
        {
            get
            {
                List<WorldBossData> list = MonoSingleton<LocalData>.Instance.WorldBossDataList;
                // The level is matched by the server's BossID.
                WorldBossData data = list.Find(t => t.LevelID == this.CurWorldBossData.BossID);
                // An unknown level gives a blank row carrying only its LevelID, so this property
                // never returns null.
                if (data == null)
                {
                    data = new WorldBossData();
                    data.LevelID = this.CurWorldBossData.BossID;
                }
                return data;
            }
        }

        private bool openWindowOnAnswer;

        [SingletonData("InitEventListener", new string[0])]
        public override void InitEventListener()
        {
            // Subscribes to all server messages; HandleServerMessage drops the ones that are not
            // for the world boss.
            MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += new ServerManager.OnServerMessageDelegate(this.HandleServerMessage);
        }

        /// <summary>
        /// Asks for the boss of the day and opens the world boss window with the answer.
        /// </summary>
        public void OpenBaseWindow()
        {
            // The next worldBossInfo or worldBossEncourage answer clears this flag and opens the
            // window once.
            this.openWindowOnAnswer = true;
            this.GetWorldBossModuleData();
        }

        public void GetWorldBossModuleData()
        {
            this.Send("worldBossInfo", this.NewRequest());
        }

        public void AskForWorldBossRankData()
        {
            this.Send("worldBossRank", this.NewRequest());
        }

        public void AskForWorldBossGuildRankData()
        {
            this.Send("worldBossGuildRank", this.NewRequest());
        }

        /// <summary>
        /// Buys the next boost (10% more damage in today's boss fights) with the table's price.
        /// </summary>
        public void EncourageWorldBossFight()
        {
            // This check also keeps EncourageCount inside the cost table, which is read by index
            // on the next line.
            if (this.EncourageCount >= MaxEncourageCount)
            {
                MessageHelper.ShowShortMessage("已达今天激励上限！");
                return;
            }
            // EncourageCount is the number of boosts already bought, so the first boost is priced
            // by row 0 and the second by row 1.
            int cost = MonoSingleton<LocalData>.Instance.WorldBossEncourageCostDataList[this.EncourageCount].CurCost;
            HeroInfo hero = User.Me.CurHero;
            if (hero.Diamond < cost)
            {
                MessageHelper.ShowShortMessage("钻石不足！");
                return;
            }
            // The diamonds are spent and saved locally before the server is told of the boost.
            hero.AddDiamond(-cost);
            User.Me.Save();
            this.Send("worldBossEncourage", this.NewRequest());
        }

        /// <summary>
        /// Uses one of the day's challenges and starts the boss fight.
        /// </summary>
        public void StartWorldBossFight(int levelId)
        {
            if (this.ChallengeChanceRemain <= 0)
            {
                MessageHelper.ShowShortMessage("今天的挑战次数已用尽，请等待刷新！");
                return;
            }
            this.ChallengeChanceRemain--;
            // Cleared so that only the damage from this fight is reported at its end.
            this.LastFightDamageCount = 0;
            IxdeZo.Utils.Singleton<StageShell>.Instance.StartWorldBossFight();
            JsonData data = this.NewRequest();
            data["LevelID"] = levelId;
            this.Send("worldBossStart", data);
            MMUIManager.Instance.CloseWindow("WorldBossWindow");
            Singleton<MessageManager>.Instance.CastEvent("Stage", "EnterWorldBoss");
        }

        /// <summary>
        /// The fight is over: its damage goes to the server, which answers with the boss's health
        /// and the attend reward.
        /// </summary>
        public void EndWorldBossFight()
        {
            StageShell shell = IxdeZo.Utils.Singleton<StageShell>.Instance;
            // Both stage flags are cleared before the damage is reported.
            shell.m_PendingWorldBoss = false;
            shell.m_FightingWorldBoss = false;
            JsonData data = this.NewRequest();
            data["Damage"] = this.LastFightDamageCount;
            this.Send("worldBossEnd", data);
            Singleton<MessageManager>.Instance.CastEvent("Data", "EndWorldBossFight");
        }

        private JsonData NewRequest()
        {
            JsonData data = ServerManager.NewHeroRequest();
            GuildStatusInfo guild = Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus;
            // Without a guild the key is still sent, with an empty name.
            data["GuildName"] = guild.IsInGuild ? guild.BasicGuildData.GuildName : string.Empty;
            return data;
        }

        private void Send(string cmd, JsonData data)
        {
            // The command is also the reply key, and HandleServerMessage switches on that key.
            MonoSingleton<ServerManager>.Instance.Send(cmd, data, cmd);
        }

        public void HandleServerMessage(string key, JsonData data)
        {
            if (key == null || !key.StartsWith("worldBoss"))
            {
                return;
            }
            if (!ServerManager.IsReadableAnswer(data))
            {
                return;
            }
            IDictionary dict = (IDictionary)data;
            // A boss block refreshes the shared state before the key-specific handling below, so
            // the windows opened there show the new values.
            if (dict.Contains("boss"))
            {
                this.ReadBoss(data);
            }
            switch (key)
            {
                case "worldBossInfo":
                case "worldBossEncourage":
                    if (this.openWindowOnAnswer)
                    {
                        this.openWindowOnAnswer = false;
                        MMUIManager.Instance.OpenWindow("WorldBossWindow");
                    }
                    // One case serves both keys; the event name tells the listeners which answer
                    // came in.
                    Singleton<MessageManager>.Instance.CastEvent("Data", key == "worldBossInfo" ? "RefreshWorldBossData" : "RefreshEncourageData");
                    break;
                case "worldBossRank":
                    this.ReadRank(data);
                    // Every rank answer opens the damage popup, so AskForWorldBossRankData also
                    // works as the way to show it.
                    MMUIManager.Instance.OpenWindow("WorldBossDamagePopup");
                    break;
                case "worldBossGuildRank":
                    this.ReadGuildRank(data);
                    Singleton<MessageManager>.Instance.CastEvent("Data", "refreshWorldBossLoot");
                    break;
                case "worldBossEnd":
                    this.OnFightEnd(data);
                    break;
            }
        }

        private void ReadBoss(JsonData data)
        {
            JsonData boss = data["boss"];
            this.CurWorldBossData.BossID = (int)boss["BossID"];
            this.CurWorldBossData.BossType = (int)boss["BossType"];
            // Health values are read through their text, so integer and real JSON numbers both
            // parse as double.
            this.CurWorldBossData.HPRemain = double.Parse(boss["HPRemain"].ToString());
            this.CurWorldBossData.totalHP = double.Parse(boss["totalHP"].ToString());
            this.ChallengeChanceRemain = (int)data["challengeRemain"];
            this.EncourageCount = (int)data["encourageCount"];
            this.IsWorldBossAvailable = (bool)data["available"];
            this.MyTotalDamage = long.Parse(data["myDamage"].ToString());
            // The flags are rebuilt from scratch on every boss block, and none are kept from the
            // earlier list.
            this.BossKillPrizeRecordList.Clear();
            JsonData claimed = ((IDictionary)data).Contains("killPrizes") ? data["killPrizes"] : null;
            // Levels below the current boss only: BossID 1 leaves the list empty.
            for (int i = 1; i < this.CurWorldBossData.BossID; i++)
            {
                // A missing or shorter killPrizes array counts the levels it does not reach as
                // unclaimed.
                this.BossKillPrizeRecordList.Add(claimed != null && i <= claimed.Count && (bool)claimed[i - 1]);
            }
            Singleton<NewLogicManager>.Instance.OnNewLogicEvent("NewWorldBoss");
        }

        private void ReadRank(JsonData data)
        {
            this.WorldRankDataList.Clear();
            JsonData list = data["rankList"];
            for (int i = 0; i < list.Count; i++)
            {
                JsonData r = list[i];
                WorldAttenderInfo info = new WorldAttenderInfo();
                info.UserHeroName = r["UserHeroName"].ToString();
                info.HeroType = (HeroType)System.Enum.Parse(typeof(HeroType), r["HeroType"].ToString());
                info.CurLevel = (int)r["CurLevel"];
                info.FrameID = (int)r["FrameID"];
                info.FightPower = (int)r["FightPower"];
                info.WorldBossDamage = long.Parse(r["Damage"].ToString());
                // A row without a guild gets an empty name.
                info.guildName = r["GuildName"] == null ? string.Empty : r["GuildName"].ToString();
                info.damageRank = i + 1;
                this.WorldRankDataList.Add(info);
                // The hero's own row is found by hero name.
                if (info.UserHeroName == User.Me.CurHero.UserHeroName)
                {
                    this.MyCurRank = info.damageRank;
                    this.MyTotalDamage = info.WorldBossDamage;
                }
            }
        }

        private void ReadGuildRank(JsonData data)
        {
            this.GuildRankDataList.Clear();
            this.MyGuildCurRank = 0;
            this.MyGuildTotalDamage = 0;
            JsonData list = data["guildList"];
            GuildStatusInfo guild = Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus;
            for (int i = 0; i < list.Count; i++)
            {
                WorldBossGuildRankShowData show = new WorldBossGuildRankShowData();
                show.GuildRank = i + 1;
                show.GuildName = list[i]["GuildName"].ToString();
                show.GuildIconID = int.Parse(list[i]["GuildIconID"].ToString());
                show.TotalDMG = long.Parse(list[i]["Damage"].ToString());
                this.GuildRankDataList.Add(show);
                // The own guild is found by name, and only while the hero is in a guild.
                if (guild.IsInGuild && show.GuildName == guild.BasicGuildData.GuildName)
                {
                    this.MyGuildCurRank = show.GuildRank;
                    this.MyGuildTotalDamage = show.TotalDMG;
                }
            }
        }

        /// <summary>
        /// Every fight gives courage essence by its damage (1 for each 100, at least 10); the
        /// attend popup shows it with the boss's progress and this fight's part of it.
        /// </summary>
        private void OnFightEnd(JsonData data)
        {
            int essence = AttendEssence(this.LastFightDamageCount);
            this.MyCourageEssenceNumber = this.MyCourageEssenceNumber + essence;
            List<CommonRewardData> rewards = new List<CommonRewardData>();
            rewards.Add(new CommonRewardData(CommonRewardType.CourageEssence, essence));
            double total = this.CurWorldBossData.totalHP;
            // With totalHP 1000 and HPRemain 250, progress is 0.75; a fight of 100 damage gives
            // curProgress 0.1. A zero total gives progress 1 and curProgress 0.
            float progress = total == 0 ? 1f : (float)((total - this.CurWorldBossData.HPRemain) / total);
            float curProgress = total == 0 ? 0f : (float)(this.LastFightDamageCount / total);
            MMUIManager.Instance.OpenWindow("WorldBossAttendRewardPopup", MMUIHelper.Hash("RewardList", rewards, "progress", progress, "curProgress", curProgress, "totalDamage", this.LastFightDamageCount));
            Singleton<MessageManager>.Instance.CastEvent("Data", "RefreshWorldBossData");
        }

        public static int AttendEssence(int damage)
        {
            // 5000 damage gives 50 essence; 300 damage gives 3, which is raised to the floor of
            // 10.
            return System.Math.Max(10, damage / 100);
        }

        /// <summary>
        /// Keeps on the server which boss kill prizes were claimed, so each is claimed once.
        /// </summary>
        public void SaveWorldBossModuleCommonData()
        {
            JsonData claimed = new JsonData();
            // The type is set first so that an empty flag list is still sent as an array.
            claimed.SetJsonType(JsonType.Array);
            foreach (bool got in this.BossKillPrizeRecordList)
            {
                claimed.Add(got);
            }
            JsonData data = this.NewRequest();
            data["killPrizes"] = claimed;
            this.Send("worldBossSaveCommon", data);
            Singleton<NewLogicManager>.Instance.OnNewLogicEvent("NewWorldBoss");
        }
    }
}
