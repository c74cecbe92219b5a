/*
 * Runs the arena against a server. Each request carries a snapshot of the current hero. Every
 * answer whose key starts with "pvp" reaches HandleServerMessage, which first copies whatever
 * shared state it carries (rank, challenges left, rank reward, opponents) and then acts on its
 * command. StartPvp and EndPvp frame a fight through IsInPvp. The result answer goes to OnResult,
 * which shows the new rank and pays once when the hero's best rank improves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.Stage;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    /// The arena: the three opponents the server matches, the player's rank and its daily reward,
    /// the ranking and the fight records. Ranks live on the server; a won challenge against a
    /// better-ranked opponent swaps the two ranks there.
    /// </summary>
    public class PvpManager : Singleton<PvpManager>
    {
        /// <summary>
        /// Set by StartPvp and cleared by EndPvp; while it is true, StartPvp refuses a new
        /// challenge.
        /// </summary>
        public bool IsInPvp { get; private set; }

        /// <summary>
        /// The opponent being fought, by uuid.
        /// </summary>
        public string CurrentOpponent;

        /// <summary>
        /// Replaced with a new list whenever an answer carries opponents, so a reference taken
        /// earlier keeps the old list.
        /// </summary>
        public List<PvpSimpleInfo> OpponentList = new List<PvpSimpleInfo>();

        /// <summary>
        /// Filled only by the pvpRank answer.
        /// </summary>
        public List<PvpSimpleInfo> RankList = new List<PvpSimpleInfo>();

        /// <summary>
        /// Cleared and refilled in place by ReadRecords.
        /// </summary>
        public List<PvpRecordInfo> RecordList = new List<PvpRecordInfo>();

        /// <summary>
        /// What the player's present rank gives each day.
        /// </summary>
        public int RankRewardDiamond;

        /// <summary>
        /// Set together with RankRewardDiamond, so an answer with rewardDiamond must also carry
        /// rewardHonour.
        /// </summary>
        public int RankReawerdHonour;

        [SingletonData("InitEventListener", new string[0])]
        public override void InitEventListener()
        {
            // Every server message comes here; HandleServerMessage keeps only the arena's.
            MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += new ServerManager.OnServerMessageDelegate(this.HandleServerMessage);
        }

        /// <summary>
        /// Asks for the opponents; the arena window opens with the answer.
        /// </summary>
        public void EnterPvp()
        {
            this.Send("pvpEnter", this.NewRequest());
        }

        public void RefreshPvpList()
        {
            this.Send("pvpRefresh", this.NewRequest());
        }

        public void GetPvpRank()
        {
            this.Send("pvpRank", this.NewRequest());
        }

        public void GetPvpRecord()
        {
            this.Send("pvpRecord", this.NewRequest());
        }

        /// <summary>
        /// Starts the fight against an opponent while challenges are left today.
        /// </summary>
        public void StartPvp(PvpSimpleInfo opponent)
        {
            // The daily count is checked before the running fight, so a player with no challenges
            // left sees that message first.
            if (Singleton<DailyDataManager>.Instance.LeftPvpRushTime <= 0)
            {
                MessageHelper.ShowShortMessage("今日挑战次数已用完！");
                return;
            }
            if (this.IsInPvp)
            {
                MessageHelper.ShowShortMessage("请先完成当前的挑战！");
                return;
            }
            // Stays set until EndPvp, which blocks a second challenge during this fight.
            this.IsInPvp = true;
            // Only the uuid is kept; EndPvp takes its opponent as a parameter.
            this.CurrentOpponent = opponent.HeroUUID;
            IxdeZo.Utils.Singleton<StageShell>.Instance.StartPVPFight();
            MMUIManager.Instance.CloseWindow("PvpWindow");
            Singleton<MessageManager>.Instance.CastEvent("Stage", "EnterPvp");
        }

        /// <summary>
        /// The fight's result: the server moves the ranks and answers with the new one.
        /// </summary>
        public void EndPvp(string opponent, bool isWin)
        {
            // Cleared before the request goes out, so a new challenge can start before the server
            // answers.
            this.IsInPvp = false;
            IxdeZo.Utils.Singleton<StageShell>.Instance.m_PendingPVPEnemey = false;
            JsonData data = this.NewRequest();
            data["Opponent"] = opponent;
            data["IsWin"] = isWin;
            this.Send("pvpResult", data);
            // The win or lose event goes first, then PvpFight fires for either result.
            Singleton<MessageManager>.Instance.CastEvent("Stage", isWin ? "PvpWin" : "PvpLose");
            Singleton<MessageManager>.Instance.CastEvent("Stage", "PvpFight");
        }

        /// <summary>
        /// Diamonds for five more challenges today.
        /// </summary>
        public const int PurchaseTimesPrice = 50;

        public void PurchaseTimes()
        {
            HeroInfo hero = User.Me.CurHero;
            // Diamonds are checked, taken and saved on the client before the request; the new
            // challenge count comes back in the answer through ReadState.
            if (hero.Diamond < PurchaseTimesPrice)
            {
                MessageHelper.ShowShortMessage("钻石不足！");
                return;
            }
            hero.AddDiamond(-PurchaseTimesPrice);
            User.Me.Save();
            this.Send("pvpPurchaseTimes", this.NewRequest());
        }

        private JsonData NewRequest()
        {
            // With no current hero, an empty request is sent.
            JsonData data = new JsonData();
            HeroInfo hero = User.Me.CurHero;
            if (hero != null)
            {
                data["HeroUUID"] = hero.HeroUUID;
                data["Name"] = hero.UserHeroName;
                data["HeroType"] = hero.HeroType.ToString();
                data["CurLevel"] = (int)hero.CurLevel;
                data["Power"] = (int)hero.TotalPower;
                data["CurMaxStage"] = (int)hero.CurMaxStage;
                data["BonusScore"] = hero.BonusScore;
                data["UpgradeLevel"] = (int)Singleton<UpgradeManager>.Instance.currentLevel;
            }
            return data;
        }

        private void Send(string cmd, JsonData data)
        {
            // The command name is passed twice; the switch in HandleServerMessage matches answers
            // by these same names.
            MonoSingleton<ServerManager>.Instance.Send(cmd, data, cmd);
        }

        public void HandleServerMessage(string key, JsonData data)
        {
            // Null keys and keys of other systems are ignored.
            if (key == null || !key.StartsWith("pvp"))
            {
                return;
            }
            // Unreadable answers are dropped before any state changes.
            if (!ServerManager.IsReadableAnswer(data))
            {
                return;
            }
            IDictionary dict = (IDictionary)data;
            // Runs before the switch, so any command's answer updates rank, challenges left,
            // reward and opponents first; the pvpEnter window then opens with the new opponents.
            this.ReadState(data, dict);
            switch (key)
            {
                case "pvpEnter":
                    // An open window is refreshed by event instead of being opened again.
                    if (MMUIManager.Instance.IsWindowOpen("PvpWindow"))
                    {
                        Singleton<MessageManager>.Instance.CastEvent("Data", "enterPvp");
                    }
                    else
                    {
                        MMUIManager.Instance.OpenWindow("PvpWindow", MMUIHelper.Hash("Page", "Arena"));
                    }
                    break;
                case "pvpRefresh":
                    Singleton<MessageManager>.Instance.CastEvent("Data", "refreshPvpList");
                    break;
                case "pvpRank":
                    // Replaces the list whole, as ReadState does with opponents.
                    this.RankList = ReadList(data["rankList"]);
                    Singleton<MessageManager>.Instance.CastEvent("Data", "getPvpRank");
                    break;
                case "pvpRecord":
                    this.ReadRecords(data["records"]);
                    // Opens only after the records have been read.
                    MMUIManager.Instance.OpenWindow("PvpRecordPopup");
                    break;
                case "pvpResult":
                    this.OnResult(data);
                    break;
                case "pvpPurchaseTimes":
                    Singleton<MessageManager>.Instance.CastEvent("Data", "purchaseTimeSuccess");
                    break;
            }
        }

        private void ReadState(JsonData data, IDictionary dict)
        {
            HeroInfo hero = User.Me.CurHero;
            if (dict.Contains("myRank"))
            {
                hero.CurrentPvpRank = (int)data["myRank"];
            }
            if (dict.Contains("leftTimes"))
            {
                // The server's count replaces the local one.
                Singleton<DailyDataManager>.Instance.LeftPvpRushTime = (int)data["leftTimes"];
            }
            if (dict.Contains("rewardDiamond"))
            {
                this.RankRewardDiamond = (int)data["rewardDiamond"];
                this.RankReawerdHonour = (int)data["rewardHonour"];
            }
            if (dict.Contains("opponents"))
            {
                this.OpponentList = ReadList(data["opponents"]);
            }
        }

        private static List<PvpSimpleInfo> ReadList(JsonData list)
        {
            List<PvpSimpleInfo> result = new List<PvpSimpleInfo>();
            // A null list gives an empty result, not an error.
            for (int i = 0; list != null && i < list.Count; i++)
            {
                result.Add(new PvpSimpleInfo(list[i]));
            }
            return result;
        }

        private void ReadRecords(JsonData list)
        {
            this.RecordList.Clear();
            for (int i = 0; list != null && i < list.Count; i++)
            {
                JsonData r = list[i];
                // Each record must carry every key read here; the two zeros fill arguments that
                // are not taken from the record.
                this.RecordList.Add(new PvpRecordInfo(r["HeroUUID"].ToString(), (int)r["Power"], r["Name"].ToString(),
                    (HeroType)Enum.Parse(typeof(HeroType), r["HeroType"].ToString()), (int)r["CurLevel"],
                    DateTime.Parse(r["Time"].ToString()), (bool)r["IsWin"], (int)r["RankDelta"], 0, 0, (int)r["UpgradeLevel"]));
            }
        }

        /// <summary>
        /// Shows the result; a rank better than the best so far pays its diamonds once.
        /// </summary>
        private void OnResult(JsonData data)
        {
            HeroInfo hero = User.Me.CurHero;
            bool isWin = (bool)data["isWin"];
            topRankData rankData = new topRankData();
            rankData.CurrentRank = (int)data["myRank"];
            rankData.OldRank = (int)data["oldRank"];
            // Climbing gives a negative delta: from 120 to 80, 80 − 120 = −40.
            rankData.RankDelta = rankData.CurrentRank - rankData.OldRank;
            MMUIManager.Instance.OpenWindow("PvpResultPopup", MMUIHelper.Hash("topRankData", rankData, "isWin", isWin));
            // A TopPvpRank of 0 means no best rank yet. Example: best 0, old 120, new 80 gives
            // oldTop 120, a reward of 40, and a best of 80. A later win from 80 to 78 pays 5.
            if (isWin && (hero.TopPvpRank == 0 || rankData.CurrentRank < hero.TopPvpRank))
            {
                int oldTop = hero.TopPvpRank == 0 ? rankData.OldRank : hero.TopPvpRank;
                rankData.RewardDiamond = TopRankReward(oldTop, rankData.CurrentRank);
                // On a first win without a climb, the best rank is still recorded but nothing is
                // paid and no popup opens.
                hero.TopPvpRank = rankData.CurrentRank;
                if (rankData.RewardDiamond > 0)
                {
                    hero.AddDiamond(rankData.RewardDiamond);
                    MMUIManager.Instance.OpenWindow("TopPvpRankPopup", MMUIHelper.Hash("topRankData", rankData));
                }
            }
            // Saves after every result, won or lost.
            User.Me.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", "endPvp");
        }

        /// <summary>
        /// Diamonds for climbing from the old best rank to a new one: 1 for each place climbed,
        /// at least 5 when any place was climbed.
        /// </summary>
        public static int TopRankReward(int oldTop, int newTop)
        {
            // An equal or worse rank pays nothing.
            if (newTop >= oldTop)
            {
                return 0;
            }
            // 50 to 48 pays the minimum, 5; 500 to 300 pays 200.
            return Math.Max(5, oldTop - newTop);
        }
    }
}
