/*
 * Builds analytics records and sends them to the game server. Each Log method fills a LitJson
 * JsonData with a local-time stamp and identity fields read from SDKBridge, MMSDKBrige and
 * User.Me.CurHero. It then adds the event's own fields and hands the object to the ServerManager
 * singleton's Send under an event name. LogDeviceUser instead posts form fields straight to the
 * main server with BestHTTP. The enums supply the integer codes written into the money_type,
 * scene_id, reason and changetype fields. GenerateUUID builds random digit-and-letter codes using
 * a static counter that every call shares.
 */
using IxdeZo;
using IxdeZo.Data;
using FensaVel.Guider;
using LitJson;
using System;

using Random = System.Random;

public class IxviVexDataLog
{
    /// <summary>
    /// The integer goes out as money_type. LogMoney sends the member name as money_name, while
    /// LogConsumeMoney sends GetMoneyName's text.
    /// </summary>
    public enum MoneyType
    {
        Diamond = 0,
        Gold = 1,
        FriendCoin = 2,
        GuildCoin = 3,
        CourageEssence = 4,
    }

    /// <summary>
    /// LogScene sends both the member name, as scene_type, and the integer, as scene_id.
    /// </summary>
    public enum SceneType
    {
        Normal = 0,  //普通关卡
        Dungeon = 1,    //副本
        Secret = 2,   //秘境
        PVP = 3,   //pvp
        Guild = 4,   //公会
    }

    /// <summary>
    /// Its only member is 0, which LogItemConsume sends as reason.
    /// </summary>
    public enum ItemConsumeType
    {
        Default = 0,    //默认消消耗
    }

    /// <summary>
    /// Spending codes that LogConsumeMoney sends as changetype. The integers are part of the
    /// record, so renumbering or reordering members changes what the server receives.
    /// </summary>
    public enum ConsumeChangeType
    {
        Other = 0,            //其他
        HappySevenPurchase = 1,          //乾坤转送活动
        PurchaseDevelopFund = 2,          //购买发展计划基金
        TimeLimitedGift = 3,          //限时礼包购买
        RefreshGuildTask = 4,       //公会任务维护
        GenerateJewel = 5,        //宝石合成
        PurchaseGoldOnce = 6,         //点金购买一次
        PurchaseGoldFifth = 7,           //点金购买五次
        PurchaseDailyDungeon = 8,      //日常副本
        PurchaseDailyRush = 9,         //扫荡消耗
        PurchaseDailyPvp = 10,         //竞技场购买
        BlackStoreRefresh = 11,         //黑市刷新
        GuildStoreRefresh = 12,           //旅行商店刷新
        FastFight = 13,                 //扫荡消耗
        RefreshMake = 14,               //刷新打造
        RefreshDressStore = 15,         //刷新装备抽奖
        TurnMagicCard = 16,             //翻牌活动
        DiamondPlate = 17,              //钻石转盘
        RefreshPetDrawing = 18,         //刷新精灵池
        PetDrawingOne = 19,             //精灵抽奖
        PetDrawingTen = 20,             //精灵十连
        FriendDrawingOne = 21,          //友情点单抽
        FriendDrawingTen = 22,          //友情点十连
        GeniusDrawingOne = 23,          //魂石一次
        GeniusDrawingTen = 24,          //魂石10次
        BlackStorePurchase = 25,        //黑市购买
        GuildStorePurchase = 26,        //旅行商店购买
        ChangeName = 27,                //改名
        EnlargeBag = 28,                //扩充背包
        PetActivityOnce = 29,           //精灵寻宝一次
        PetActivityTence = 30,          //精灵寻宝10次
        BuyItem = 31,                   //道具购买
        WorldStoreRefresh = 32,          //世界商店刷新
    }

    /// <summary>
    /// Gain codes that LogMoney sends as changetype. Their numbering is separate from
    /// ConsumeChangeType, so the same integer means different things under the two event names.
    /// </summary>
    public enum ChangeType
    {
        FinishActivity = 0,         //完成活动
        TimeLimitedGift = 1,            //限时礼包
        StagChest = 2,      //闯关开箱
        PetDrawingTence = 3,     //精灵十连
        OpenPetEgg = 4,         //打开精灵蛋
        OpenPetGift = 5,        //打开精灵礼包
        MailReceive = 6,            //邮件领取
        OfflineReward = 7,      //离线奖励
        MonthCardReward = 8,    //月卡奖励
        UltraCardReward = 9,    //终极月卡奖励
        PrivilegeGift = 10,       //VIP礼包
        SevenDayPurchase = 11,          //七日升值
        DailySign = 12,         //每日签到
        StageReward = 13,         //闯关奖励
        FinishDailyTask = 14,   //完成日常任务
        FinishOtherTask = 15,         //完成终生任务
        GuildBossKill = 16,         //击杀公会boss
        PetDrawingOnce = 17,         //精灵抽取单次
        DiamondPlate = 18,          //钻石转盘
        GuildBossReward = 19,       //公会副本奖励
        HappySevenReward = 20,       //运营活动乾坤转送
        GeniusTence = 21,  //魂石十连
        GeniusOnce = 22,    //魂石单抽
        PetActivityOnce = 23,   //精灵寻宝一次
        PetActivityTence = 24,  //精灵寻宝十次
        DevelopFund = 25,  //发展基金
        PurchaseMail = 26,  //商店购买邮件
        CompensateMail = 27, //补偿邮件
    }

    /// <summary>
    /// Added to the tick count and used as a shift amount in GenerateUUID. It rises by one on every
    /// call and is never reset, so back-to-back calls within one tick still get different seeds.
    /// </summary>
    private static int rep = 0;

    /// <summary>
    /// Sends only identity and device fields, with ip left empty and no level. Like every Log
    /// method except LogDeviceUser, it dereferences User.Me.CurHero, so a hero must already be
    /// loaded.
    /// </summary>
    public static void LogRoles()
    {
        JsonData data = new JsonData();
        // Uses DateTime.Now with a 24-hour clock and whole seconds, so etime is device local time,
        // not server time.
        data["etime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        data["area"] = SDKBridge.GetArea();
        data["accountid"] = MMSDKBrige.SDKUserName;
        data["channel"] = SDKBridge.GetChannelID();
        data["userid"] = User.Me.CurHero.HeroUUID;
        data["name"] = User.Me.CurHero.UserHeroName;
        data["idfa"] = SDKBridge.GetDeviceIDFA();
        data["imei"] = SDKBridge.GetDeviceIMEI();
        data["mac"] = SDKBridge.GetDeviceMAC();
        data["sn"] = SDKBridge.GetDeviceSN();
        data["ip"] = string.Empty;
        data["sessionid"] = MMSDKBrige.SessionID;
        data["platform_user_id"] = MMSDKBrige.Platform_User_ID;
        MonoSingleton<ServerManager>.Instance.Send("ixviVexLogRoles", data);
    }

    /// <summary>
    /// count and nowcount are sent exactly as given, and nothing checks one against the other. ext
    /// defaults to the string "0".
    /// </summary>
    public static void LogMoney(MoneyType m_type, int count, int nowcount, ChangeType change_type, string ext = "0")
    {
        JsonData data = new JsonData();
        data["etime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        data["area"] = SDKBridge.GetArea();
        data["accountid"] = MMSDKBrige.SDKUserName;
        data["channel"] = SDKBridge.GetChannelID();
        data["userid"] = User.Me.CurHero.HeroUUID;
        data["name"] = User.Me.CurHero.UserHeroName;
        data["level"] = User.Me.CurHero.CurLevel.ToString();
        data["money_type"] = (int)m_type;
        // Here money_name is the enum member name, e.g. Gold, not the display text from
        // GetMoneyName.
        data["money_name"] = m_type.ToString();
        data["count"] = count;
        data["nowcount"] = nowcount;
        data["changetype"] = (int)change_type;
        data["ext"] = ext;

        MonoSingleton<ServerManager>.Instance.Send("ixviVexLogMoney", data);
    }

    /// <summary>
    /// Has the same shape as LogMoney, but carries no channel field, puts consume codes in
    /// changetype, and takes money_name from GetMoneyName.
    /// </summary>
    public static void LogConsumeMoney(MoneyType m_type, int count, int nowcount, ConsumeChangeType change_type, string ext = "0")
    {
        JsonData data = new JsonData();
        data["etime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        data["area"] = SDKBridge.GetArea();
        data["accountid"] = MMSDKBrige.SDKUserName;
        data["userid"] = User.Me.CurHero.HeroUUID;
        data["name"] = User.Me.CurHero.UserHeroName;
        data["level"] = User.Me.CurHero.CurLevel.ToString();
        data["money_type"] = (int)m_type;
        data["money_name"] = GetMoneyName(m_type);
        data["count"] = count;
        data["nowcount"] = nowcount;
        data["changetype"] = (int)change_type;
        data["ext"] = ext;
        MonoSingleton<ServerManager>.Instance.Send("ixviVexLogConsumeMoney", data);
    }

    /// <summary>
    /// count is fixed at 1 and ext at the number 0. For example, SceneType.Dungeon sends scene_type
    /// "Dungeon" and scene_id 1.
    /// </summary>
    public static void LogScene(SceneType scene_type, int fight_result, int fight_time)
    {
        JsonData data = new JsonData();
        data["etime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        data["area"] = SDKBridge.GetArea();
        data["accountid"] = MMSDKBrige.SDKUserName;
        data["channel"] = SDKBridge.GetChannelID();
        data["userid"] = User.Me.CurHero.HeroUUID;
        data["name"] = User.Me.CurHero.UserHeroName;
        data["level"] = User.Me.CurHero.CurLevel.ToString();
        data["scene_type"] = scene_type.ToString();
        data["scene_id"] = (int)scene_type;
        data["result"] = fight_result;
        data["count"] = 1;
        data["fighttime"] = fight_time;
        data["ext"] = 0;
        MonoSingleton<ServerManager>.Instance.Send("ixviVexLogScene", data);
    }

    /// <summary>
    /// uuid is always -1 and ext always 0. reason is the integer value of the RewardSourceType.
    /// </summary>
    public static void LogItemProduce(int item_id, string item_name, int count, int curcount, RewardSourceType produceType)
    {
        JsonData data = new JsonData();
        data["etime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        data["area"] = SDKBridge.GetArea();
        data["accountid"] = MMSDKBrige.SDKUserName;
        data["userid"] = User.Me.CurHero.HeroUUID;
        data["name"] = User.Me.CurHero.UserHeroName;
        data["level"] = User.Me.CurHero.CurLevel.ToString();

        data["itemid"] = item_id;
        data["itemname"] = item_name;
        data["uuid"] = -1;
        data["count"] = count;
        data["curcount"] = curcount;

        data["reason"] = (int)produceType;
        data["ext"] = 0;
        MonoSingleton<ServerManager>.Instance.Send("ixviVexLogItemProduce", data);
    }

    /// <summary>
    /// Fills the same fields as LogItemProduce.
    /// </summary>
    public static void LogProduce(int item_id, string item_name, int count, int curcount, RewardSourceType produceType, int ext)
    {
        JsonData data = new JsonData();
        data["etime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        data["area"] = SDKBridge.GetArea();
        data["accountid"] = MMSDKBrige.SDKUserName;
        data["userid"] = User.Me.CurHero.HeroUUID;
        data["name"] = User.Me.CurHero.UserHeroName;
        data["level"] = User.Me.CurHero.CurLevel.ToString();

        data["itemid"] = item_id;
        data["itemname"] = item_name;
        data["uuid"] = -1;
        data["count"] = count;
        data["curcount"] = curcount;

        data["reason"] = (int)produceType;
        data["ext"] = ext;
        // Posts under "logProduce", not under the ixviVex prefix used by the other events, and
        // forwards the caller's ext instead of 0.
        MonoSingleton<ServerManager>.Instance.Send("logProduce", data);
    }

    /// <summary>
    /// The counterpart of LogItemProduce for items used up. reason comes from ItemConsumeType and
    /// ext is 0.
    /// </summary>
    public static void LogItemConsume(int item_id, string item_name, int count, int curcount, ItemConsumeType consume_type)
    {
        JsonData data = new JsonData();
        data["etime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        data["area"] = SDKBridge.GetArea();
        data["accountid"] = MMSDKBrige.SDKUserName;
        data["userid"] = User.Me.CurHero.HeroUUID;
        data["name"] = User.Me.CurHero.UserHeroName;
        data["level"] = User.Me.CurHero.CurLevel.ToString();

        data["itemid"] = item_id;
        data["itemname"] = item_name;
        data["uuid"] = -1;
        data["count"] = count;
        data["curcount"] = curcount;

        data["reason"] = (int)consume_type;
        data["ext"] = 0;
        MonoSingleton<ServerManager>.Instance.Send("ixviVexLogItemConsume", data);
    }

    /// <summary>
    /// pays repeats the channel id. pay_date uses the same pattern as etime, but prints the
    /// caller's DateTime as it stands. ip defaults to an empty string.
    /// </summary>
    public static void LogRecharge(string goods_id, int is_first_pay, int amount, int game_currency, DateTime pay_date, string item_id, string order_id, string ip = "")
    {
        JsonData data = new JsonData();

        data["etime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        data["area"] = SDKBridge.GetArea();
        data["accountid"] = MMSDKBrige.SDKUserName;
        data["channel"] = SDKBridge.GetChannelID();
        data["userid"] = User.Me.CurHero.HeroUUID;
        data["name"] = User.Me.CurHero.UserHeroName;
        data["level"] = User.Me.CurHero.CurLevel.ToString();
        data["pays"] = SDKBridge.GetChannelID();
        data["goods_id"] = goods_id;
        data["is_first_pay"] = is_first_pay;
        data["amount"] = amount;
        data["game_currency"] = game_currency;
        data["pay_date"] = pay_date.ToString("yyyy-MM-dd HH:mm:ss");
        data["item_id"] = item_id;
        data["order_id"] = order_id;
        data["ip"] = ip;
        data["idfa"] = SDKBridge.GetDeviceIDFA();
        data["imei"] = SDKBridge.GetDeviceIMEI();
        data["mac"] = SDKBridge.GetDeviceMAC();
        data["sn"] = SDKBridge.GetDeviceSN();
        MonoSingleton<ServerManager>.Instance.Send("ixviVexLogRecharge", data);
    }

    /// <summary>
    /// Besides identity, this record reads currency, VIP level and finished-guide count, so the
    /// PrivilegeManager and GuiderManager singletons must be usable. etime and logintime come from
    /// separate DateTime.Now reads.
    /// </summary>
    public static void LogLoginOff(int optype, int isfirst = 0)
    {
        JsonData data = new JsonData();
        data["etime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        data["area"] = SDKBridge.GetArea();
        data["accountid"] = MMSDKBrige.SDKUserName;
        data["channel"] = SDKBridge.GetChannelID();
        data["userid"] = User.Me.CurHero.HeroUUID;
        data["name"] = User.Me.CurHero.UserHeroName;
        data["level"] = User.Me.CurHero.CurLevel.ToString();
        data["idfa"] = SDKBridge.GetDeviceIDFA();
        data["imei"] = SDKBridge.GetDeviceIMEI();
        data["mac"] = SDKBridge.GetDeviceMAC();
        data["sn"] = SDKBridge.GetDeviceSN();
        data["ip"] = string.Empty;
        data["viplevel"] = Singleton<PrivilegeManager>.Instance.UserPrivilege.ToString();
        data["diamond"] = User.Me.CurHero.Diamond.ToString();
        data["gamecoin"] = User.Me.CurHero.Gold.ToString();
        data["guide"] = Singleton<GuiderManager>.Instance.CountFiniedGuider();
        data["optype"] = optype;
        data["logintime"] = TimeHelper.DateTimeToTimeStamp(DateTime.Now);
        data["sessionid"] = MMSDKBrige.SessionID;
        data["battlevalue"] = (int)User.Me.CurHero.TotalPower;
        data["platform_user_id"] = MMSDKBrige.Platform_User_ID;
        data["isfirst"] = isfirst;
        MonoSingleton<ServerManager>.Instance.Send("ixviVexLogLoginOff", data);
    }

    /// <summary>
    /// Needs no loaded hero. It bypasses ServerManager.Send and posts device fields to the
    /// device-log path on the main server. No callback is set, so the outcome is never observed.
    /// </summary>
    public static void LogDeviceUser()
    {
        Uri uri = new Uri(ServerManager.MainServerUri + "ixvivexDataLog/device-log");
        BestHTTP.HTTPRequest req = new BestHTTP.HTTPRequest(uri, BestHTTP.HTTPMethods.Post);
        //请求超时
        req.Timeout = new TimeSpan(0, 0, 8);
        // The connect timeout and the overall request timeout are both eight seconds.
        req.ConnectTimeout = new TimeSpan(0, 0, 8);
        req.AddField("etime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        req.AddField("device_type", SDKBridge.GetDeviceType());
        req.AddField("idfa", SDKBridge.GetDeviceIDFA());
        req.AddField("imei", SDKBridge.GetDeviceIMEI());
        req.AddField("mac", SDKBridge.GetDeviceMAC());
        req.AddField("sn", SDKBridge.GetDeviceSN());
        req.AddField("channel", SDKBridge.GetChannelID());
        // lasttime uses the same TimeHelper conversion as logintime in LogLoginOff.
        req.AddField("lasttime", TimeHelper.DateTimeToTimeStamp(DateTime.Now));

        req.Send();
    }

    /// <summary>
    /// Returns codeCount characters from 0-9 and A-Z, or an empty string when codeCount is zero or
    /// negative. The output is random, drawn from a time-seeded generator, so uniqueness is not
    /// guaranteed.
    /// </summary>
    public static string GenerateUUID(int codeCount)
    {
        string code = string.Empty;  //定义一个空字符串
        // On the first call rep is 0, so num is the raw tick count. rep then becomes 1, and the
        // seed ORs num's low 32 bits with num shifted right by 1 and narrowed to int. The next
        // call adds 1 and shifts by 2.
        long num = DateTime.Now.Ticks + rep;
        rep++;
        // C# masks a long shift count to its low six bits, so the shift amount repeats every 64
        // calls.
        Random random = new Random(((int)(num & 0xffffffffL)) | ((int)(num >> rep)));
        for (int i = 0; i < codeCount; i++)
        {
            char ch;
            int num2 = random.Next();
            // The parity of num2 picks the branch: even values give a digit via (num2 / 2) % 10, odd
            // values give a letter via (num2 / 2) % 26. For example, 37 gives 'A' + 18 = 'S'.
            if (num2 % 2 == 0)
            {
                // 0x30 is '0', so this branch yields '0' through '9'.
                ch = (char)(0x30 + ((ushort)((num2 / 2) % 10)));
            }
            else
            {
                // 0x41 is 'A' and 0x1a is 26, so this branch yields 'A' through 'Z'.
                ch = (char)(0x41 + ((ushort)((num2 / 2) % 0x1a)));
            }
            code += ch.ToString();
        }
        return code;
    }

    /// <summary>
    /// Maps a currency to the display text that LogConsumeMoney sends as money_name. Any value with
    /// no case, CourageEssence included, gets the same text as Diamond.
    /// </summary>
    private static string GetMoneyName(MoneyType m_type)
    {
        switch (m_type)
        {
            case MoneyType.Diamond:
                return "钻石";
            case MoneyType.FriendCoin:
                return "友情币";
            case MoneyType.Gold:
                return "金币";
            case MoneyType.GuildCoin:
                return "公会币";
            default:
                return "钻石";
        }
    }
}
