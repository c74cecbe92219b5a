/*
 * Keeps the client's copy of the player's guild in step with the server, and drives the guild
 * windows from the server's answers. Each request method builds a hero request and sends it under
 * a command name starting with "guild". HandleServerMessage receives every server message and
 * ignores those without that prefix. For a guild answer it first copies any list, guild, boss and
 * gift sections into the shared state, then runs that command's own step (paying costs, switching
 * windows, starting or ending a boss fight), and finally casts RefreshGuildData. Gold, diamonds
 * and fragments are taken on the client only when the accepted answer comes back, so fields such
 * as donatingInfo and LearningTech must be set before their requests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.Stage;
using IxdeZo.UI;
using LitJson;
using UnityEngine;

namespace IxdeZo.Data
{
    /// <summary>
    /// The player's guild and which guild boss prizes they have taken (one flag per prize, in order).
    /// The guilds, their members and logs are kept by the server: every guild action is a request
    /// whose answer carries the guild as the server now holds it ("guild") and the player's own
    /// part of it ("me"), which this manager copies into MyCurrentGuildStatus.
    /// </summary>
    public class GuildDataManager : Singleton<GuildDataManager>
    {
        /// <summary>
        /// Every answer updates this in place: ReadGuild, ReadBoss, ReadGift and ReadBossRank write
        /// into its parts, and PrepareLocalData fills its tech lists, so the object itself is never
        /// replaced.
        /// </summary>
        public GuildStatusInfo MyCurrentGuildStatus = new GuildStatusInfo();

        /// <summary>
        /// One flag per row of the boss table, rebuilt by ReadFlags from each boss answer and sent
        /// back whole by SaveGuildBossRewardData.
        /// </summary>
        public List<bool> BossKillPrizeRecordList = new List<bool>();

        /// <summary>
        /// One flag per row of the total damage reward table, sized and refreshed the same way.
        /// </summary>
        public List<bool> BossTotalDamagePrizeRecordList = new List<bool>();

        /// <summary>
        /// The guild boss levels of the boss table, in order.
        /// </summary>
        public List<GuildBossInfo> AllGuildBossInfoList = new List<GuildBossInfo>();

        /// <summary>
        /// The boss the player chose to challenge.
        /// </summary>
        public GuildBossInfo CurSelectGuildBoss;

        /// <summary>
        /// Damage dealt to the guild boss in the fight in hand.
        /// </summary>
        public int FightDamageCount;

        /// <summary>
        /// The guild boss fight is over: its damage goes to the server, which answers with the
        /// boss's health.
        /// </summary>
        public void EndGuildBossFight()
        {
            // Both stage flags are cleared before the request goes out, so the stage stops
            // treating the player as in, or waiting for, a boss fight whatever the answer turns
            // out to be.
            StageShell shell = IxdeZo.Utils.Singleton<StageShell>.Instance;
            shell.m_PendingGuildBoss = false;
            shell.m_FightingGuildBoss = false;
            JsonData data = ServerManager.NewHeroRequest();
            // The damage is copied into the request before the counter is reset below. The Data
            // event is cast at once, while the results popup waits for the guildBossEnd answer.
            data["Damage"] = this.FightDamageCount;
            this.Send("guildBossEnd", data);
            Singleton<MessageManager>.Instance.CastEvent("Data", "EndGuildBossFight");
            this.FightDamageCount = 0;
        }

        /// <summary>
        /// The guilds the join page shows: the last list or search answer.
        /// </summary>
        public List<GuildShowData> CurShowDataList = new List<GuildShowData>();

        /// <summary>
        /// The donation tier being sent; its cost is paid when the server accepts it.
        /// </summary>
        public GuildCommonSettingObscured donatingInfo;

        /// <summary>
        /// The tech being learnt; it is marked learnt when the server accepts it.
        /// </summary>
        public GuildTechItemData LearningTech;

        /// <summary>
        /// Backing field of MyGuildGoldNumber; assign through the property so that listeners hear
        /// of each change.
        /// </summary>
        private int myGuildGoldNumber;

        /// <summary>
        /// What to open when the player's guild arrives: the guild home, or the create and join
        /// window when the player has none.
        /// </summary>
        private string windowToOpen;

        /// <summary>
        /// The player's guild currency (given by donations, spent on tech and in the guild store).
        /// </summary>
        public int MyGuildGoldNumber
        {
            get { return this.myGuildGoldNumber; }
            set
            {
                this.myGuildGoldNumber = value;
                // Every assignment, even of an unchanged value, casts the new amount under
                // "GuildGold"; ReadGuild assigns it on each answer that carries the player's part.
                Singleton<MessageManager>.Instance.CastEvent("Data", null, value, "GuildGold");
            }
        }

        [SingletonData("Init", new string[0])]
        public override void InitLocalData()
        {
            this.PrepareLocalData();
        }

        [SingletonData("InitEventListener", new string[0])]
        public override void InitEventListener()
        {
            // Guild answers reach HandleServerMessage through this subscription, and after each
            // login AskMyGuild fetches the guild without opening a window.
            MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += new ServerManager.OnServerMessageDelegate(this.HandleServerMessage);
            Singleton<AccountManager>.Instance.LoginEvent += new Action(this.AskMyGuild);
        }

        /// <summary>
        /// Loads the guild tables and builds the two tech trees from GuildTechData.
        /// </summary>
        public void PrepareLocalData()
        {
            // The tables are loaded into LocalData's lists, which CreateGuildCost and the boost
            // price lookup read later.
            LocalData data = MonoSingleton<LocalData>.Instance;
            JsonHelper.LoadJson_ListFromAB("GuildCommonSetting", data.GuildCommonSettingList);
            JsonHelper.LoadJson_ListFromAB("GuildTechData", data.GuildTechDataList);
            // Both tech lists are cleared before filling, so calling this again rebuilds the trees
            // instead of appending duplicates.
            GuildTechInfo tech = this.MyCurrentGuildStatus.TechInfo;
            tech.HPTechDataList.Clear();
            tech.DMGTechDataList.Clear();
            foreach (GuildTechData row in data.GuildTechDataList)
            {
                GuildTechItemData item = new GuildTechItemData();
                // Any BonusType other than exactly "HP" goes to the damage tree.
                item.bonusType = row.BonusType == "HP" ? GuildTechBonusType.HP : GuildTechBonusType.Damage;
                item.techLevel = row.Level;
                item.costGold = row.CostGold;
                item.value = row.Value;
                if (item.bonusType == GuildTechBonusType.HP)
                {
                    tech.HPTechDataList.Add(item);
                }
                else
                {
                    tech.DMGTechDataList.Add(item);
                }
            }
            // Each list is sorted by level, ascending, so its index order matches tech level order
            // whatever the row order of the table.
            tech.HPTechDataList.Sort((a, b) => a.techLevel.CompareTo(b.techLevel));
            tech.DMGTechDataList.Sort((a, b) => a.techLevel.CompareTo(b.techLevel));
            JsonHelper.LoadJson_ListFromAB("GuildBossEncourageCostData", data.GuildBossEncourageCostDataList);
            JsonHelper.LoadJson_ListFromAB("GuildBossRankRewardData", data.GuildBossRankRewardDataList);
            // Cleared first as well, then one info per row of GuildBossDataList, in that list's
            // order.
            this.AllGuildBossInfoList.Clear();
            foreach (GuildBossData row in data.GuildBossDataList)
            {
                this.AllGuildBossInfoList.Add(new GuildBossInfo(row));
            }
        }

        #region requests

        /// <summary>
        /// Asks for the player's guild without opening anything (after login).
        /// </summary>
        public void AskMyGuild()
        {
            // windowToOpen is left as it is, so this answer opens a window only if an earlier Init
            // call asked for one and it is still pending.
            this.Send("guildMine", ServerManager.NewHeroRequest());
        }

        /// <summary>
        /// The way into the guild: the guild home when the player has a guild, else the create
        /// and join window.
        /// </summary>
        public void InitGuildMainData()
        {
            // Each Init method records its window and asks for the player's guild. The guildMine
            // answer opens that window when the player is in a guild, and GuildCreateJoinWindow
            // otherwise.
            this.windowToOpen = "GuildMainWindow";
            this.Send("guildMine", ServerManager.NewHeroRequest());
        }

        public void InitGuildDonateData()
        {
            this.windowToOpen = "GuildDonateWindow";
            this.Send("guildMine", ServerManager.NewHeroRequest());
        }

        public void InitGuildGiftData()
        {
            this.windowToOpen = "GuildGiftWindow";
            this.Send("guildMine", ServerManager.NewHeroRequest());
        }

        public void InitGuildBossData()
        {
            this.windowToOpen = "GuildBossWindow";
            this.Send("guildMine", ServerManager.NewHeroRequest());
        }

        public void RefreshJoinGuildList()
        {
            this.Send("guildList", ServerManager.NewHeroRequest());
        }

        public void SearchGuild(string name)
        {
            JsonData data = ServerManager.NewHeroRequest();
            // A null name is sent as an empty string; the answer's list replaces CurShowDataList.
            data["name"] = name ?? string.Empty;
            this.Send("guildSearch", data);
        }

        public void AskToJoinGuild(int guildId)
        {
            JsonData data = ServerManager.NewHeroRequest();
            data["guildId"] = guildId;
            this.Send("guildJoin", data);
        }

        /// <summary>
        /// The diamonds are paid when the server has made the guild.
        /// </summary>
        public void AskToCreateGuild(string name, int badgeId, TermsOfEntry entry, int powerNeeded, string des)
        {
            JsonData data = ServerManager.NewHeroRequest();
            data["name"] = name;
            data["iconId"] = badgeId;
            data["entryTerm"] = (int)entry;
            data["powerNeeded"] = powerNeeded;
            data["des"] = des ?? string.Empty;
            // The request carries the table's creation price, but the diamonds taken on success
            // are the cost field of the answer.
            data["cost"] = CreateGuildCost();
            this.Send("guildCreate", data);
        }

        public void GetGuildMemberList()
        {
            this.Send("guildMembers", ServerManager.NewHeroRequest());
        }

        public void ChangeGuildSetting(int badgeId, TermsOfEntry entry, int powerNeeded, string des)
        {
            JsonData data = ServerManager.NewHeroRequest();
            data["iconId"] = badgeId;
            data["entryTerm"] = (int)entry;
            data["powerNeeded"] = powerNeeded;
            data["des"] = des ?? string.Empty;
            this.Send("guildSetting", data);
        }

        /// <summary>
        /// Donates at a tier (1 to 3); the guild gains getExp and the player getGold guild gold.
        /// One donation a day.
        /// </summary>
        public void GuildDonate(int level, int getGold, int getExp)
        {
            // Refused locally, with nothing sent, when the last known status shows no chance left.
            // The price is charged later from donatingInfo, so the caller sets it first; when it
            // is null nothing is charged.
            if (this.MyCurrentGuildStatus.DonateInfo.RemainChance <= 0)
            {
                MessageHelper.ShowShortMessage(new string[] { "今日捐献次数已用完！" });
                return;
            }
            JsonData data = ServerManager.NewHeroRequest();
            data["level"] = level;
            data["getGold"] = getGold;
            data["getExp"] = getExp;
            this.Send("guildDonate", data);
        }

        /// <summary>
        /// Gives the player getGold guild gold (a reward such as a guild task's share).
        /// </summary>
        public void AddGuildGold(int getGold)
        {
            JsonData data = ServerManager.NewHeroRequest();
            data["getGold"] = getGold;
            this.Send("guildAddGold", data);
        }

        public void LearnNewGuildTech(int level, string bonusType)
        {
            JsonData data = ServerManager.NewHeroRequest();
            data["level"] = level;
            data["bonusType"] = bonusType;
            // Without LearningTech set, the request carries a cost of 0; costGold is cast to int.
            data["cost"] = this.LearningTech == null ? 0 : (int)this.LearningTech.costGold;
            this.Send("guildLearnTech", data);
        }

        public void KickMember(string heroUUID)
        {
            // The four member actions differ only in command name, and each sends the member's
            // UUID as target.
            this.SendMemberAction("guildKick", heroUUID);
        }

        public void ChangeLeader(string heroUUID)
        {
            this.SendMemberAction("guildChangeLeader", heroUUID);
        }

        public void ImproveMember(string heroUUID)
        {
            this.SendMemberAction("guildPromote", heroUUID);
        }

        public void DemoteMember(string heroUUID)
        {
            this.SendMemberAction("guildDemote", heroUUID);
        }

        public void ExitGuild()
        {
            // On the answer, the hall window is swapped for the create and join window.
            this.Send("guildExit", ServerManager.NewHeroRequest());
        }

        public void DissolveGuild()
        {
            this.Send("guildDissolve", ServerManager.NewHeroRequest());
        }

        /// <summary>
        /// Asks for the guild's bosses and the player's challenges and boosts of the day.
        /// </summary>
        public void GetGuildBossData()
        {
            this.Send("guildBoss", ServerManager.NewHeroRequest());
        }

        public void AskForGuildBossRankData()
        {
            this.Send("guildBossRank", ServerManager.NewHeroRequest());
        }

        /// <summary>
        /// Buys the next boost (10% more attack in today's guild boss fights); the table's price
        /// is paid when the server accepts it.
        /// </summary>
        public void EncourageGuildBossFight()
        {
            int count = this.MyCurrentGuildStatus.BossInfo.EncourageCount;
            JsonData data = ServerManager.NewHeroRequest();
            // The price is the table row at the current boost count: with 2 boosts bought, row 2
            // (the third) is charged. EncourageCount has to stay below the table's row count for
            // this lookup.
            data["cost"] = (int)MonoSingleton<LocalData>.Instance.GuildBossEncourageCostDataList[count].CurCost;
            this.Send("guildBossEncourage", data);
        }

        /// <summary>
        /// Uses one of the day's challenges on the boss of levelId; the fight starts when the
        /// server accepts.
        /// </summary>
        public void StartGuildBossFight(int levelId)
        {
            JsonData data = ServerManager.NewHeroRequest();
            data["LevelID"] = levelId;
            // Nothing changes locally until the guildBossStart answer, which resets the damage
            // count and starts the stage.
            this.Send("guildBossStart", data);
        }

        /// <summary>
        /// Keeps on the server which kill and total damage prizes the player has taken.
        /// </summary>
        public void SaveGuildBossRewardData()
        {
            JsonData data = ServerManager.NewHeroRequest();
            // Both lists go out whole, one flag per table row, in table order.
            data["killPrizes"] = ToJsonArray(this.BossKillPrizeRecordList);
            data["damagePrizes"] = ToJsonArray(this.BossTotalDamagePrizeRecordList);
            this.Send("guildBossSaveReward", data);
        }

        /// <summary>
        /// Asks the guildmates for requestNum fragments of a talent (one request a day).
        /// </summary>
        public void SendGeniusRequest(int geniusId, int requestNum)
        {
            JsonData data = ServerManager.NewHeroRequest();
            data["GeniusID"] = geniusId;
            data["TotalNeedNumber"] = requestNum;
            this.Send("guildGiftRequest", data);
        }

        /// <summary>
        /// Sends giftNum fragments of a talent to a guildmate's request; the fragments leave the
        /// player, and the talent's guild gold comes in, when the server accepts.
        /// </summary>
        public void TrySendAGeniusFrag(int requestId, int geniusId, string memberUUID, int giftNum)
        {
            JsonData data = ServerManager.NewHeroRequest();
            data["RequestID"] = requestId;
            data["GeniusID"] = geniusId;
            data["target"] = memberUUID;
            data["num"] = giftNum;
            // The talent's guild gold reward goes with the request, cast to int; GetGeniusInfoById
            // has to find geniusId.
            data["guildGold"] = (int)Singleton<GeniusManager>.Instance.GetGeniusInfoById(geniusId).GuildGoldGet;
            this.Send("guildGiftSend", data);
        }

        private static JsonData ToJsonArray(List<bool> list)
        {
            // The type is set before adding, so an empty list still goes out as an empty JSON
            // array.
            JsonData array = new JsonData();
            array.SetJsonType(JsonType.Array);
            foreach (bool got in list)
            {
                array.Add(got);
            }
            return array;
        }

        private void SendMemberAction(string cmd, string heroUUID)
        {
            JsonData data = ServerManager.NewHeroRequest();
            data["target"] = heroUUID;
            this.Send(cmd, data);
        }

        private void Send(string cmd, JsonData data)
        {
            // cmd is passed twice, and HandleServerMessage matches the answers by these same
            // names.
            MonoSingleton<ServerManager>.Instance.Send(cmd, data, cmd);
        }

        public static int CreateGuildCost()
        {
            // Falls back to 1000 when no row is named CreateGuildCost, and when several are, the
            // last one wins. The float is truncated: 1500.7 gives 1500.
            float createNeed = 1000;
            foreach (GuildCommonSetting res in MonoSingleton<LocalData>.Instance.GuildCommonSettingList)
            {
                if (res.ValueDescribe == "CreateGuildCost")
                {
                    createNeed = res.CostValue;
                }
            }
            return (int)createNeed;
        }

        #endregion

        #region answers

        public void HandleServerMessage(string key, JsonData data)
        {
            // Keys without the "guild" prefix are left to the other listeners of the server event.
            if (key == null || !key.StartsWith("guild"))
            {
                return;
            }
            IDictionary dict = data as IDictionary;
            // An error answer shows the server's text and stops: no section is read, no command
            // step or refresh event runs, and a pending window is dropped so that a later
            // guildMine answer does not open it.
            if (dict != null && dict.Contains("error") && data["error"] != null)
            {
                this.windowToOpen = null;
                MessageHelper.ShowShortMessage(new string[] { data["error"].ToString() });
                return;
            }
            // Sections are read in this order, before any command step, so the steps and events
            // below see the new state. Any section that is present is read, whatever the command.
            if (dict != null && dict.Contains("list"))
            {
                this.ReadShowList(data["list"]);
            }
            if (dict != null && dict.Contains("guild"))
            {
                // A guild key holding null still goes to ReadGuild, which is how the player's
                // no-guild state arrives; the player's own part is optional.
                this.ReadGuild(data["guild"], dict.Contains("me") ? data["me"] : null);
                Singleton<MessageManager>.Instance.CastEvent("Data", "RefreshGuildLogData");
            }
            if (dict != null && dict.Contains("boss") && data["boss"] != null)
            {
                this.ReadBoss(data["boss"]);
            }
            if (dict != null && dict.Contains("gift") && data["gift"] != null)
            {
                this.ReadGift(data["gift"]);
            }
            // guildList and guildSearch return early, so RefreshGuildData is cast for every other
            // accepted guild answer (unmatched keys included) but not for those two.
            switch (key)
            {
                case "guildList":
                case "guildSearch":
                    Singleton<MessageManager>.Instance.CastEvent("Data", "RefreshGuildList");
                    return;
                case "guildCreate":
                    // Diamonds are taken only now, by the amount the answer carries, and saved at
                    // once.
                    User.Me.CurHero.AddDiamond(-((int)data["cost"]));
                    User.Me.Save();
                    MessageHelper.ShowShortMessage(new string[] { "公会创建成功！" });
                    this.SwitchWindow("GuildCreateJoinWindow", "GuildMainWindow");
                    break;
                case "guildJoin":
                    MessageHelper.ShowShortMessage(new string[] { "加入公会成功！" });
                    this.SwitchWindow("GuildCreateJoinWindow", "GuildMainWindow");
                    break;
                case "guildDonate":
                    // PayDonation charges donatingInfo's price at the tier that the answer
                    // reports.
                    this.PayDonation(data);
                    Singleton<MessageManager>.Instance.CastEvent("Data", "RefreshGuildDonateData");
                    break;
                case "guildLearnTech":
                    Singleton<MessageManager>.Instance.CastEvent("Data", "learnNewGuildTech");
                    break;
                case "guildMembers":
                    Singleton<MessageManager>.Instance.CastEvent("Data", "RefreshGuildMemberData");
                    Singleton<MessageManager>.Instance.CastEvent("Data", "refreshGuildBossRankPopup");
                    break;
                case "guildBoss":
                    Singleton<MessageManager>.Instance.CastEvent("Data", "RefreshGuildBossData");
                    break;
                case "guildBossEncourage":
                    // As with creation, the price comes from the answer's cost field.
                    User.Me.CurHero.AddDiamond(-((int)data["cost"]));
                    User.Me.Save();
                    Singleton<MessageManager>.Instance.CastEvent("Data", "RefreshEncourageData");
                    break;
                case "guildBossStart":
                    this.OnGuildBossFightStart();
                    break;
                case "guildBossEnd":
                    this.OnGuildBossFightEnd(data);
                    break;
                case "guildGiftRequest":
                    Singleton<MMUIManager>.Instance.CloseWindow("GuildGeniusRequestPopup");
                    MessageHelper.ShowShortMessage(new string[] { "请求已发送！" });
                    Singleton<MessageManager>.Instance.CastEvent("Data", "RefreshGuildGiftData");
                    break;
                case "guildGiftSend":
                    // The fragments are removed using the answer's GeniusID and num, so what
                    // leaves the player is what the server accepted.
                    User.Me.CurHero.ExpendGeniusFrag((int)data["GeniusID"], (int)data["num"]);
                    User.Me.CurHero.SaveGeniusData();
                    MessageHelper.ShowShortMessage(new string[] { "赠送成功！" });
                    Singleton<MessageManager>.Instance.CastEvent("Data", null, (int)data["GeniusID"], "successfulGuildGift");
                    Singleton<MessageManager>.Instance.CastEvent("Data", "RefreshGuildGiftData");
                    break;
                case "guildBossRank":
                    // rankList is read without a presence check, so this answer has to carry it.
                    this.ReadBossRank(data["rankList"]);
                    Singleton<MMUIManager>.Instance.OpenWindow("GuildBossDamagePopup");
                    break;
                case "guildExit":
                case "guildDissolve":
                    // Any guild section in the answer has already been read above, before the
                    // window switch.
                    this.SwitchWindow("GuildHallWindow", "GuildCreateJoinWindow");
                    break;
                case "guildMine":
                    // Only the Init methods set this, so null means a silent fetch and no window
                    // opens. It is cleared before opening so that the next guildMine answer does
                    // not reopen it.
                    if (this.windowToOpen != null)
                    {
                        string name = this.MyCurrentGuildStatus.IsInGuild ? this.windowToOpen : "GuildCreateJoinWindow";
                        this.windowToOpen = null;
                        // GuildMainWindow is closed first, even when it is the window about to be
                        // opened.
                        Singleton<MMUIManager>.Instance.CloseWindow("GuildMainWindow");
                        Singleton<MMUIManager>.Instance.OpenWindow(name);
                    }
                    break;
            }
            Singleton<MessageManager>.Instance.CastEvent("Data", "RefreshGuildData");
        }

        private void SwitchWindow(string from, string to)
        {
            // GuildMemberInfoPopup is closed on every switch, along with the window being left.
            Singleton<MMUIManager>.Instance.CloseWindow("GuildMemberInfoPopup");
            Singleton<MMUIManager>.Instance.CloseWindow(from);
            Singleton<MMUIManager>.Instance.OpenWindow(to);
        }

        /// <summary>
        /// The accepted donation is paid: tier 1 in gold, the others in diamonds.
        /// </summary>
        private void PayDonation(JsonData data)
        {
            // Without a recorded tier, nothing is charged and no message is shown.
            if (this.donatingInfo == null)
            {
                return;
            }
            // The price is read through float and truncated to int. With answer level 1 and
            // CostValue 200, 200 gold is taken and the Gold event cast; at level 2 or 3, 200
            // diamonds are taken instead.
            int cost = (int)(float)this.donatingInfo.CostValue;
            if ((int)data["level"] == 1)
            {
                User.Me.CurHero.Gold -= cost;
                Singleton<MessageManager>.Instance.CastEvent("Data", "Gold");
            }
            else
            {
                User.Me.CurHero.AddDiamond(-cost);
            }
            User.Me.Save();
            // Cleared so that a later answer cannot charge the same donation twice.
            this.donatingInfo = null;
            MessageHelper.ShowShortMessage(new string[] { "捐献成功！" });
        }

        private void ReadShowList(JsonData list)
        {
            this.CurShowDataList.Clear();
            // The list is cleared first, so a missing or non-array list leaves the join page
            // empty.
            if (list == null || !list.IsArray)
            {
                return;
            }
            for (int i = 0; i < list.Count; i++)
            {
                this.CurShowDataList.Add(ReadShowData(list[i]));
            }
        }

        private static GuildShowData ReadShowData(JsonData g)
        {
            GuildShowData show = new GuildShowData();
            // Absent or unreadable fields come out as 0 or an empty string, through Int and Str.
            show.GuildID = Int(g, "GuildID");
            show.GuildName = Str(g, "GuildName");
            show.GuildIconID = Int(g, "GuildIconID");
            show.GuildLevel = Int(g, "GuildLevel");
            show.GuildRank = Int(g, "GuildRank");
            show.GuildTotalPower = Int(g, "GuildTotalPower");
            show.CurMemberCount = Int(g, "CurMemberCount");
            show.CurMaxMember = Int(g, "CurMaxMember");
            // EntryTerm arrives as an int and is cast to TermsOfEntry.
            show.EntryTerm = (TermsOfEntry)Int(g, "EntryTerm");
            show.EntryPowerNeeded = Int(g, "EntryPowerNeeded");
            return show;
        }

        /// <summary>
        /// Copies the server's guild into MyCurrentGuildStatus; a null guild means the player has
        /// none.
        /// </summary>
        private void ReadGuild(JsonData g, JsonData me)
        {
            GuildStatusInfo status = this.MyCurrentGuildStatus;
            // The player's part is read before the guild check, so gold, authority, today's
            // donation level and learnt tech levels update even when the player has no guild.
            if (me != null && me.IsObject)
            {
                this.MyGuildGoldNumber = Int(me, "GuildGold");
                status.MyAuthor = (GuildAuthor)Int(me, "MyAuthor");
                status.DonateInfo.MyDonateLevelToday = Int(me, "DonateLevelToday");
                status.TechInfo.SetLearnt(Int(me, "HPTechLevel"), Int(me, "DMGTechLevel"));
            }
            if (g == null || !g.IsObject)
            {
                // A missing or non-object guild clears the guild, member, log and donation log
                // data; tech and boss data are left as they were.
                status.IsInGuild = false;
                status.BasicGuildData = new GuildShowData();
                status.GuildMemberList.Clear();
                status.GuildLogList.Clear();
                status.DonateInfo.DonateLogDataList.Clear();
                return;
            }
            status.IsInGuild = true;
            status.BasicGuildData = ReadShowData(g);
            status.GuildLeaderName = Str(g, "GuildLeaderName");
            status.GuildDes = Str(g, "GuildDes");
            status.CurrentGuildEXP = Int(g, "CurrentGuildEXP");
            status.EXPNeeded = Int(g, "EXPNeeded");
            // IsMaxLevel reads as false when the key is absent.
            status.IsMaxLevel = ((IDictionary)g).Contains("IsMaxLevel") && (bool)g["IsMaxLevel"];
            // The tech info keeps its own copy of the guild level, synced on each guild read.
            status.TechInfo.GuildLevel = status.BasicGuildData.GuildLevel;
            status.GuildMemberList.Clear();
            // members, logs and donateLogs are indexed without a presence check, so a guild object
            // has to carry all three; each list is rebuilt from scratch.
            JsonData members = g["members"];
            for (int i = 0; i < members.Count; i++)
            {
                JsonData m = members[i];
                GuildMemberInfo info = new GuildMemberInfo();
                info.HeroUUID = Str(m, "HeroUUID");
                info.UserHeroName = Str(m, "UserHeroName");
                info.HeroType = (HeroType)Int(m, "HeroType");
                info.CurLevel = Int(m, "CurLevel");
                info.TotalLevel = Int(m, "CurLevel");
                info.FrameID = Int(m, "FrameID");
                info.UpgradeLevel = Int(m, "FrameID");
                info.FightPower = Int(m, "FightPower");
                info.MemberAuthor = (GuildAuthor)Int(m, "MemberAuthor");
                info.OffLineTime = Int(m, "OffLineTime");
                info.Privilege = Int(m, "Privilege");
                info.GuildBossDamage = Int(m, "GuildBossDamage");
                status.GuildMemberList.Add(info);
            }
            status.GuildLogList.Clear();
            JsonData logs = g["logs"];
            for (int i = 0; i < logs.Count; i++)
            {
                GuildLogData log = new GuildLogData();
                log.Action = (GuildCommonAction)Int(logs[i], "Action");
                log.Name = Str(logs[i], "Name");
                status.GuildLogList.Add(log);
            }
            status.DonateInfo.DonateLogDataList.Clear();
            JsonData donates = g["donateLogs"];
            for (int i = 0; i < donates.Count; i++)
            {
                GuildDonateLogData log = new GuildDonateLogData();
                log.DonateLevel = Int(donates[i], "DonateLevel");
                log.Name = Str(donates[i], "Name");
                status.DonateInfo.DonateLogDataList.Add(log);
            }
        }

        /// <summary>
        /// The boss fight is accepted: one challenge is used and the stage brings the boss.
        /// </summary>
        private void OnGuildBossFightStart()
        {
            // The counter starts at zero for the new fight, and the guild task manager counts one
            // more challenge before the stage takes over.
            this.FightDamageCount = 0;
            Singleton<GuildTaskManager>.Instance.GuildBossChallengeTimes++;
            IxdeZo.Utils.Singleton<StageShell>.Instance.StartGuildBossFight();
            Singleton<MMUIManager>.Instance.CloseWindow("GuildBossWindow");
            Singleton<MessageManager>.Instance.CastEvent("Stage", "EnterGuildBoss");
        }

        /// <summary>
        /// Shows what the fight did to the boss: the damage, the boss's progress, this fight's
        /// part of it, and the guild coins the challenge paid (kept by the server).
        /// </summary>
        private void OnGuildBossFightEnd(JsonData data)
        {
            // The values are parsed from text into long, so totals beyond int range are kept. With
            // totalHP 1000, HPRemain 400 and damage 150, progress is 0.6 and curProgress 0.15. A
            // total of 0 gives 1 and 0 instead of dividing by zero.
            long total = long.Parse(data["totalHP"].ToString());
            long left = long.Parse(data["HPRemain"].ToString());
            long damage = long.Parse(data["damage"].ToString());
            float progress = total == 0 ? 1f : (float)(total - left) / total;
            float curProgress = total == 0 ? 0f : (float)damage / total;
            List<CommonRewardData> rewards = new List<CommonRewardData>();
            // The only reward shown is the answer's guild gold, cast to int.
            rewards.Add(new CommonRewardData(CommonRewardType.GuildGold, (int)data["guildGold"]));
            Singleton<MMUIManager>.Instance.OpenWindow("GuildBossAttendRewardPopup", MMUIHelper.Hash("RewardList", rewards, "progress", progress, "curProgress", curProgress, "totalDamage", damage));
            Singleton<MessageManager>.Instance.CastEvent("Data", "RefreshGuildBossData");
        }

        /// <summary>
        /// The guild's bosses in level order, the player's day and the prizes already taken (one
        /// flag for each row of the kill and total damage tables).
        /// </summary>
        private void ReadBoss(JsonData b)
        {
            GuildBossStatusInfo boss = this.MyCurrentGuildStatus.BossInfo;
            // Missing counters read as 0, and a missing availability flag as false.
            boss.ChallengeChanceRemain = Int(b, "ChallengeChanceRemain");
            boss.EncourageCount = Int(b, "EncourageCount");
            boss.IsGuildBossFightAvailable = ((IDictionary)b).Contains("IsGuildBossFightAvailable") && (bool)b["IsGuildBossFightAvailable"];
            // An absent TotalDamage reads as 0 through the empty string; any other value has to
            // parse as a long.
            boss.TotalDamage = long.Parse(Str(b, "TotalDamage") == string.Empty ? "0" : Str(b, "TotalDamage"));
            boss.GuildBossDataList.Clear();
            // bosses is required. Each entry's health values are parsed as long, and a boss counts
            // as defeated only at exactly 0 health left.
            JsonData bosses = b["bosses"];
            for (int i = 0; i < bosses.Count; i++)
            {
                GuildBossSimpleData simple = new GuildBossSimpleData();
                simple.BossID = Int(bosses[i], "BossID");
                simple.HPRemain = long.Parse(bosses[i]["HPRemain"].ToString());
                simple.totalHP = long.Parse(bosses[i]["totalHP"].ToString());
                simple.IsDefeated = simple.HPRemain == 0;
                boss.GuildBossDataList.Add(simple);
            }
            // The flag lists are sized by the local tables, not by the answer.
            ReadFlags(b, "killPrizes", this.BossKillPrizeRecordList, MonoSingleton<LocalData>.Instance.GuildBossDataList.Count);
            ReadFlags(b, "damagePrizes", this.BossTotalDamagePrizeRecordList, MonoSingleton<LocalData>.Instance.GuildBossTotalDamageRewardDataList.Count);
            // Called only after all boss data and prize flags are in place.
            NewLogicManager.Instance.UpdateGuildLogicData();
        }

        private static void ReadFlags(JsonData b, string key, List<bool> list, int count)
        {
            // Builds exactly count flags: a missing key, a non-array or a short array gives false
            // for the remaining rows, and extra entries from the server are ignored. With count 5
            // and [true, false], the list becomes true, false, false, false, false.
            JsonData got = ((IDictionary)b).Contains(key) ? b[key] : null;
            list.Clear();
            for (int i = 0; i < count; i++)
            {
                list.Add(got != null && got.IsArray && i < got.Count && (bool)got[i]);
            }
        }

        /// <summary>
        /// The guild's requests, the player's requests left today, and the fragments guildmates
        /// have sent to the player's own requests since the last answer (added to the talents).
        /// </summary>
        private void ReadGift(JsonData g)
        {
            GuildGiftInfo gift = this.MyCurrentGuildStatus.GiftInfo;
            // RequestChanceRemain reads as 0 when absent; RequestList is required and is rebuilt
            // each time.
            gift.RequestChanceRemain = Int(g, "RequestChanceRemain");
            gift.RequestList.Clear();
            JsonData list = g["RequestList"];
            for (int i = 0; i < list.Count; i++)
            {
                GeniusGiftRequestData request = new GeniusGiftRequestData();
                request.RequestID = Int(list[i], "RequestID");
                request.GeniusID = Int(list[i], "GeniusID");
                request.MemberUUID = Str(list[i], "MemberUUID");
                request.MemberName = Str(list[i], "MemberName");
                request.CurNumber = Int(list[i], "CurNumber");
                request.TotalNeedNumber = Int(list[i], "TotalNeedNumber");
                request.MyGiftTimeRemain = Int(list[i], "MyGiftTimeRemain");
                gift.RequestList.Add(request);
            }
            JsonData inbox = ((IDictionary)g).Contains("inbox") ? g["inbox"] : null;
            // Each inbox entry adds its fragments to the player's talents. The save runs once,
            // after all are added, and only when the inbox had at least one entry.
            if (inbox != null && inbox.IsArray && inbox.Count > 0)
            {
                for (int i = 0; i < inbox.Count; i++)
                {
                    User.Me.CurHero.AddGeniusFrag(Int(inbox[i], "GeniusID"), Int(inbox[i], "num"));
                }
                User.Me.CurHero.SaveGeniusData();
            }
        }

        private void ReadBossRank(JsonData list)
        {
            List<GuildBossGuildRankShowData> ranks = this.MyCurrentGuildStatus.BossInfo.GuildRankDataList;
            ranks.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                GuildBossGuildRankShowData show = new GuildBossGuildRankShowData();
                // Rank comes from position in the answer, so the server's order is taken as the
                // ranking: the first entry is rank 1.
                show.Rank = i + 1;
                show.GuildName = Str(list[i], "GuildName");
                show.GuildIconID = Int(list[i], "GuildIconID");
                show.TotalDamage = long.Parse(list[i]["TotalDamage"].ToString());
                ranks.Add(show);
            }
        }

        private static int Int(JsonData data, string key)
        {
            // A missing or null key gives 0, and text that int.TryParse rejects also gives 0,
            // since TryParse leaves value at 0 on failure.
            if (!((IDictionary)data).Contains(key) || data[key] == null)
            {
                return 0;
            }
            int value;
            int.TryParse(data[key].ToString(), out value);
            return value;
        }

        private static string Str(JsonData data, string key)
        {
            // A missing or null key gives an empty string; any other value gives its ToString
            // text.
            if (!((IDictionary)data).Contains(key) || data[key] == null)
            {
                return string.Empty;
            }
            return data[key].ToString();
        }

        #endregion
    }
}
