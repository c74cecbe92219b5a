/*
 * Runs a 30-slot daily sign-in reward track and a series of cumulative sign-in chests, and XLua
 * can replace any method while the game runs. InitLocalData builds SignUpPrizeList from a 30-row
 * block of LocalData.SignUpPrizeDataList chosen by CurrentPrizeListID, and builds
 * TotalSignUpPrizeList from TotalSignUpPrizeDataList, turning the string-typed table rows into
 * CommonRewardType prizes. Claims go through TryGetSignUpPrizeFromTappingPrizeIcon or
 * GetASignUpPrize and through GetATotalSignUpPrize. These grant rewards via RewardHelper, advance
 * the position counters and save them. The five counters in SignUpManagerSaveData are written both
 * to local hero data and to ServerDataManager, and can be restored from either source. Server and
 * account events reopen signing by calling ChangeToANewDay.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using LitJson;
using XLua;
namespace IxdeZo.Data
{   
    /// <summary>
    /// Runtime form of one daily slot; prizeID is 0 for Gold, Diamond and Honour and is taken from
    /// the table row for the other types.
    /// </summary>
    public class SignUpPrize
    {
        public void Initialize(CommonRewardType type, int value, int ID)
        {
            this.prizeType = type;
            this.prizeValue = value;
            this.prizeID = ID;
            this.isGot = false;
        }

        public CommonRewardType prizeType;

        public int prizeValue;

        public int prizeID;

        public bool isGot;

        public int BelongSeriesID;
    }

    /// <summary>
    /// Runtime form of one cumulative chest; IsTotalPrizeAvailable compares signUpTimeNeeded with
    /// TotalSignUpCount.
    /// </summary>
    public class TotalSignUpPrize  
    {
        public void Initialize(CommonRewardType type, int value, int ID, int need)
        {
            this.prizeType = type;
            this.prizeValue = value;
            this.prizeID = ID;
            this.signUpTimeNeeded = need;
        }

        public CommonRewardType prizeType;

        public int prizeValue;

        public int prizeID;

        public int signUpTimeNeeded;
    }

    /// <summary>
    /// Table row for a daily prize; InitClassData matches prizeType case-sensitively, and a string
    /// not listed there yields no prize.
    /// </summary>
    [Serializable]
    public class SignUpPrizeData
    {
        public void Initialize(string type, int value, int ID)
        {
            this.prizeType = type;
            this.prizeValue = value;
            this.prizeID = ID;
        }

        public string prizeType;

        public int prizeValue;

        public int prizeID;

        public int BelongSeriesID;
    }

    /// <summary>
    /// Table row for a cumulative chest; InitLocalData recognises only the lowercase RewardType
    /// "diamond".
    /// </summary>
    [Serializable]
    public class TotalSignUpPrizeData 
    {
        public int NeededTime;

        public string RewardType;

        public int Value;
    }

    /// <summary>
    /// Snapshot of the manager's five progress fields, stored locally under the key
    /// "SignUpManagerSaveData" and also passed to ServerDataManager.
    /// </summary>
    [Serializable]
    public class SignUpManagerSaveData
    {
        public int CurrentSignUpPositionID;

        public int CurrentTotalSignUpPositionID;

        public int CurrentPrizeListID;

        public int TotalSignUpCount;

        public bool isSignUpAvailable;
    }

    /// <summary>
    /// Singleton that owns the sign-in state. Every method below first checks its own static XLua
    /// DelegateBridge; when one is set, the call goes to it and the C# body is skipped.
    /// </summary>
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class SignUpManager : Singleton<SignUpManager>
    {
        #region --------------------

        /// <summary>
        /// Each bridge stays null unless a Lua patch for that method is loaded; the fields are
        /// static, so a patch applies to every instance.
        /// </summary>
        private static XLua.DelegateBridge _c__Hotfix0_ctor;

        private static XLua.DelegateBridge __Hotfix0_InitEventListener;
        private static XLua.DelegateBridge __Hotfix0_OnServerMessage;
        private static XLua.DelegateBridge __Hotfix0_HandleLoginOrRefreshEvent;
        private static XLua.DelegateBridge __Hotfix0_InitNewHeroData;
        private static XLua.DelegateBridge __Hotfix0_SaveSignUpManagerData;
        private static XLua.DelegateBridge __Hotfix0_LoadSignUpManagerData;
        private static XLua.DelegateBridge __Hotfix0_LoadServerSignUpManagerData;
        private static XLua.DelegateBridge __Hotfix0_InitClassData;
        private static XLua.DelegateBridge __Hotfix0_InitLocalData;
        private static XLua.DelegateBridge __Hotfix0_TryGetSignUpPrizeFromTappingPrizeIcon;

        private static XLua.DelegateBridge __Hotfix0_GetASignUpPrize;
        private static XLua.DelegateBridge __Hotfix0_IsTotalPrizeAvailable;
        private static XLua.DelegateBridge __Hotfix0_GetATotalSignUpPrize;
        private static XLua.DelegateBridge __Hotfix0_ChangeANewPrizeLabel;

        private static XLua.DelegateBridge __Hotfix0_ChangeToANewDay;

        private static XLua.DelegateBridge __Hotfix0_GetCommonRewardDataFromPrize;

        #endregion


        public SignUpManager()
        {
            
            XLua.DelegateBridge _c__Hotfix0_ctor = SignUpManager._c__Hotfix0_ctor;
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor.__Gen_Delegate_Imp9(this);
                return;
            }
            // Skipped when the constructor bridge is set, in which case the two lists are not
            // created here.
            this.SignUpPrizeList =new List<SignUpPrize>(); 
            this.TotalSignUpPrizeList =new List<TotalSignUpPrize>(); 
            // Signing starts open until loaded state or a claim says otherwise.
            this.isSignUpAvailable = true; 
        }

        [SingletonDataAttribute("InitEventListener", new string[0])]
        public override void InitEventListener()
        {
            DelegateBridge __Hotfix0_InitEventListener = SignUpManager.__Hotfix0_InitEventListener;
            if (__Hotfix0_InitEventListener != null)
            {
                __Hotfix0_InitEventListener.__Gen_Delegate_Imp9(this);
            }
            else
            {
                // Subscribes to server messages, to the server's daily sign-in refresh and to the
                // account reset event; the daily refresh calls ChangeToANewDay directly.
                MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += this.OnServerMessage;
                MonoSingleton<ServerManager>.Instance.DailySignUpRefreshServer += this.ChangeToANewDay;
                AccountManager instance = Singleton<AccountManager>.Instance;
                instance.ResetEvent += this.HandleLoginOrRefreshEvent;
            }
            
        }

        private void OnServerMessage(string eventName, JsonData data)
        {
            DelegateBridge __Hotfix0_OnServerMessage = SignUpManager.__Hotfix0_OnServerMessage;
            if (__Hotfix0_OnServerMessage != null)
            {
                // Without a Lua patch this handler does nothing with the message.
                __Hotfix0_OnServerMessage.__Gen_Delegate_Imp12(this, eventName, data);
                return;
            }
        }

        private void HandleLoginOrRefreshEvent(JsonData data)
        {
            DelegateBridge __Hotfix0_HandleLoginOrRefreshEvent = SignUpManager.__Hotfix0_HandleLoginOrRefreshEvent;
            if (__Hotfix0_HandleLoginOrRefreshEvent != null)
            {
                __Hotfix0_HandleLoginOrRefreshEvent.__Gen_Delegate_Imp10(this, data);
                return;
            }
            // The reset payload must carry a needRefreshSignUp value that can be cast to bool;
            // only true reopens signing, and the log line below runs either way.
            bool flag = (bool)data["needRefreshSignUp"];
            if (flag)
            {
                this.ChangeToANewDay();
            }
            Debug.LogError("Handle SignUp refresh in frame:" + Time.frameCount);
        }

        [SingletonDataAttribute("NewHeroData", new string[0])]
        public override void InitNewHeroData()
        {
            DelegateBridge __Hotfix0_InitNewHeroData = SignUpManager.__Hotfix0_InitNewHeroData;
            if (__Hotfix0_InitNewHeroData != null)
            {
                __Hotfix0_InitNewHeroData.__Gen_Delegate_Imp9(this);
            }
            else
            {
                // A new hero starts at the first slot of prize block 0 with no cumulative sign-ins
                // and signing open; the prize lists themselves are left as they are.
                this.CurrentSignUpPositionID = 0;
                this.CurrentTotalSignUpPositionID = 0;
                this.TotalSignUpCount = 0;
                this.isSignUpAvailable = true;
                this.CurrentPrizeListID = 0;
                this.isUIInitialized = false; 
            } 
        }

        public void SaveSignUpManagerData()
        {
            DelegateBridge __Hotfix0_SaveSignUpManagerData = SignUpManager.__Hotfix0_SaveSignUpManagerData;
            if (__Hotfix0_SaveSignUpManagerData != null)
            {
                __Hotfix0_SaveSignUpManagerData.__Gen_Delegate_Imp9(this);
                return;
            }
            // Copies only the five progress fields; the prize lists are not saved and are rebuilt
            // from LocalData.
            SignUpManagerSaveData saveData = new SignUpManagerSaveData();
            saveData.CurrentPrizeListID = this.CurrentPrizeListID;
            saveData.CurrentSignUpPositionID = this.CurrentSignUpPositionID;
            saveData.CurrentTotalSignUpPositionID = this.CurrentTotalSignUpPositionID;
            saveData.TotalSignUpCount = this.TotalSignUpCount;
            saveData.isSignUpAvailable = this.isSignUpAvailable;
            // The same snapshot goes to local storage and to the server.
            LocalSaveDataManager.Instance.SaveHeroData("SignUpManagerSaveData", saveData);
            Singleton<ServerDataManager>.Instance.SaveSignUpData(saveData);
            Debug.LogError("Save SignUp data in frame:" + Time.frameCount);
        }

        [SingletonDataAttribute("LoadData", new string[0])]
        public void LoadSignUpManagerData()
        {
            DelegateBridge __Hotfix0_LoadSignUpManagerData = SignUpManager.__Hotfix0_LoadSignUpManagerData;
            if (__Hotfix0_LoadSignUpManagerData != null)
            {
                __Hotfix0_LoadSignUpManagerData.__Gen_Delegate_Imp9(this);
                return;
            }
            SignUpManagerSaveData saveData = LocalSaveDataManager.Instance.LoadHeroData<SignUpManagerSaveData>("SignUpManagerSaveData");
            // When nothing is stored locally, the current field values are kept, such as those set
            // by InitNewHeroData.
            if (saveData != null)
            {
                this.CurrentPrizeListID = saveData.CurrentPrizeListID;
                this.CurrentSignUpPositionID = saveData.CurrentSignUpPositionID;
                this.CurrentTotalSignUpPositionID = saveData.CurrentTotalSignUpPositionID;
                this.TotalSignUpCount = saveData.TotalSignUpCount;
                this.isSignUpAvailable = saveData.isSignUpAvailable;
            }
            Debug.LogError("Load SignUp data in frame:" + Time.frameCount);
        }

        public void LoadServerSignUpManagerData(JsonData data)
        {
            DelegateBridge __Hotfix0_LoadServerSignUpManagerData = SignUpManager.__Hotfix0_LoadServerSignUpManagerData;
            if (__Hotfix0_LoadServerSignUpManagerData != null)
            {
                __Hotfix0_LoadServerSignUpManagerData.__Gen_Delegate_Imp10(this, data);
                return;
            }
            // Expects the payload shape data.signUpSaveData.SignUpSaveData; the inner value is
            // turned back into a string and then deserialized.
            JsonData signUpData = data["signUpSaveData"];
            SignUpManagerSaveData saveData = JsonHelper.Deserialize<SignUpManagerSaveData>(signUpData["SignUpSaveData"].ToString());
            // Fields are replaced only when deserialization returns an object.
            if (saveData != null)
            {
                this.CurrentPrizeListID = saveData.CurrentPrizeListID;
                this.CurrentSignUpPositionID = saveData.CurrentSignUpPositionID;
                this.CurrentTotalSignUpPositionID = saveData.CurrentTotalSignUpPositionID;
                this.TotalSignUpCount = saveData.TotalSignUpCount;
                this.isSignUpAvailable = saveData.isSignUpAvailable;
            }
            Debug.LogError("Load SignUp data from server in frame:" + Time.frameCount);
        }

        public override void InitClassData()
        {
            DelegateBridge __Hotfix0_InitClassData = SignUpManager.__Hotfix0_InitClassData;
            if (__Hotfix0_InitClassData != null)
            {
                __Hotfix0_InitClassData.__Gen_Delegate_Imp9(this);
                return;
            }
            // Reads exactly 30 rows from block CurrentPrizeListID of the flat table; for block 2,
            // rows 60 to 89 are read. Because ChangeANewPrizeLabel picks blocks 0 to 5, the table
            // needs at least 180 rows. Entries are appended to SignUpPrizeList.
            for (int i = 0; i < 30; i++)
            {
                SignUpPrize Prize = new SignUpPrize();
                
                SignUpPrizeData data = MonoSingleton<LocalData>.Instance.SignUpPrizeDataList[i + 30 * this.CurrentPrizeListID];
                // A row whose prizeType matches none of these branches adds nothing, so every
                // later slot shifts down one index and the list ends up with fewer than 30 slots.
                if (data.prizeType == "Gold")
                {
                    Prize.Initialize(CommonRewardType.Gold, data.prizeValue, 0);
                    this.SignUpPrizeList.Add(Prize);
                }
                else if (data.prizeType == "Diamond")
                {
                    Prize.Initialize(CommonRewardType.Diamond, data.prizeValue, 0);
                    this.SignUpPrizeList.Add(Prize);
                }
                else if (data.prizeType == "Honor")
                {
                    // The table spells it Honor while the enum value is Honour.
                    Prize.Initialize(CommonRewardType.Honour, data.prizeValue, 0);
                    this.SignUpPrizeList.Add(Prize);
                }
                else if (data.prizeType == "GeniusFrag")
                {
                    // Fragment, item, jewel and pet prizes keep the row's prizeID; the currency
                    // types above use 0.
                    Prize.Initialize(CommonRewardType.GeniusFrag, data.prizeValue, data.prizeID);
                    this.SignUpPrizeList.Add(Prize);
                }
                else if (data.prizeType == "Item")
                {
                    Prize.Initialize(CommonRewardType.Item, data.prizeValue, data.prizeID);
                    this.SignUpPrizeList.Add(Prize);
                }
                else if (data.prizeType == "Jewel")
                {
                    Prize.Initialize(CommonRewardType.Jewel, data.prizeValue, data.prizeID);
                    this.SignUpPrizeList.Add(Prize);
                }
                else if (data.prizeType == "PetFrag")
                {
                    Prize.Initialize(CommonRewardType.PetFrag, data.prizeValue, data.prizeID);
                    this.SignUpPrizeList.Add(Prize);
                }
            }
        }

        [SingletonDataAttribute("Init", new string[]
        {
            "IxdeZo.Data.ItemManager.InitLocalData",
            "IxdeZo.Data.EquipManager.InitLocalData",
            "IxdeZo.Data.GeniusManager.InitLocalData",
            "IxdeZo.Data.JewelManager.InitLocalData",
            "IxdeZo.Data.PetManager.InitLocalData",
            "IxdeZo.Data.FashionManager.InitLocalData"
        })]
        public override void InitLocalData()
        {
            DelegateBridge __Hotfix0_InitLocalData = SignUpManager.__Hotfix0_InitLocalData;
            if (__Hotfix0_InitLocalData != null)
            {
                __Hotfix0_InitLocalData.__Gen_Delegate_Imp9(this);
                return;
            }
            // Daily slots are built first, from whatever block CurrentPrizeListID holds when this
            // runs.
            this.InitClassData();
            List<TotalSignUpPrizeData> totalSignUpPrizeDataList = MonoSingleton<LocalData>.Instance.TotalSignUpPrizeDataList;
            for (int i = 0; i < totalSignUpPrizeDataList.Count; i++)
            {
                TotalSignUpPrize TotalPrize = new TotalSignUpPrize();
                // Only a lowercase "diamond" row is initialised. Any other row is still added as a
                // chest with the default type, value 0 and signUpTimeNeeded 0, so list positions
                // stay aligned with the table.
                if (totalSignUpPrizeDataList[i].RewardType == "diamond")
                {
                    TotalPrize.Initialize(CommonRewardType.Diamond, totalSignUpPrizeDataList[i].Value, 0, totalSignUpPrizeDataList[i].NeededTime);
                }
                this.TotalSignUpPrizeList.Add(TotalPrize);
            }
        }

        public void TryGetSignUpPrizeFromTappingPrizeIcon(int ID)
        {
            DelegateBridge _Hotfix0_TryGetSignUpPrizeFromTappingPrizeIcon = SignUpManager.__Hotfix0_TryGetSignUpPrizeFromTappingPrizeIcon;
            if (_Hotfix0_TryGetSignUpPrizeFromTappingPrizeIcon != null)
            {
                _Hotfix0_TryGetSignUpPrizeFromTappingPrizeIcon.__Gen_Delegate_Imp11(this, ID);
            }
            else if (this.isSignUpAvailable && ID == this.CurrentSignUpPositionID)
            {
                // Tapping the current slot while signing is open claims it. Tapping any other
                // slot, or the current one after today's claim, only shows that slot's reward
                // tips.
                this.GetASignUpPrize();
            }
            else
            {
                // ID indexes SignUpPrizeList directly, so it must lie within 0 to Count-1.
                RewardHelper.ShowCommonRewardTips(this.GetCommonRewardDataFromPrize(this.SignUpPrizeList[ID]));
            }
        }
        /// <summary>
        /// 获取一个签到的奖励
        /// 根据目前的签到位置决定是哪个位置的奖励
        /// </summary>
        public void GetASignUpPrize()
        {
            DelegateBridge _Hotfix0_GetASignUpPrize = SignUpManager.__Hotfix0_GetASignUpPrize;
            if (_Hotfix0_GetASignUpPrize != null)
            {
                _Hotfix0_GetASignUpPrize.__Gen_Delegate_Imp9(this);
            }
            else if (!this.isSignUpAvailable)
            {
                // Already claimed today: only a short message is shown and no state changes.
                MessageHelper.ShowShortMessage(new string[]
                {
                    "今天已经完成签到，请明天再来"
                });
            }
            else
            {
                // The slot claimed is always CurrentSignUpPositionID; for example, position 4
                // grants the fifth slot.
                SignUpPrize TargetPrize = this.SignUpPrizeList[this.CurrentSignUpPositionID];
                List<CommonRewardData> rewardDataList = new List<CommonRewardData>();
                rewardDataList.Add(RewardHelper.GetCommonReward(TargetPrize.prizeType, TargetPrize.prizeID, TargetPrize.prizeValue));
                // Grants the reward, records it for the DailySign log, then shows the popup.
                RewardHelper.GetReward(rewardDataList, RewardSourceType.SignUp); 
                RewardHelper.RewardFigureOut("每日签到", rewardDataList, IxviVexDataLog.ChangeType.DailySign);
                RewardHelper.ShowCommonRewardPopup(rewardDataList, 0f, 0f);
                // The counters advance only after the reward is granted. TotalSignUpCount keeps
                // rising across 30-slot cycles and drives the cumulative chests.
                this.CurrentSignUpPositionID++;
                this.TotalSignUpCount++;
                this.isSignUpAvailable = false;
                // Listeners are notified before the wrap-around below, so when the last slot is
                // claimed they see position 30.
                Singleton<MessageManager>.Instance.CastEvent("Data", "GetASignUpPrize");
                // After slot 29 the track wraps: the position returns to 0 and a new block is
                // drawn. ChangeANewPrizeLabel already saves, so this branch saves twice.
                // SignUpPrizeList itself is not rebuilt here.
                if (this.CurrentSignUpPositionID == 30)
                {
                    this.CurrentSignUpPositionID = 0;
                    this.ChangeANewPrizeLabel();
                    this.SaveSignUpManagerData();
                }
                else
                {
                    this.SaveSignUpManagerData();
                }
            }
        }

        public bool IsTotalPrizeAvailable()
        {
            DelegateBridge _Hotfix0_IsTotalPrizeAvailable = SignUpManager.__Hotfix0_IsTotalPrizeAvailable;
            if (_Hotfix0_IsTotalPrizeAvailable != null)
            {
                return _Hotfix0_IsTotalPrizeAvailable.__Gen_Delegate_Imp15(this);
            }
            // True when a chest remains and enough sign-ins are counted. With 5 chests, position 5
            // gives false; at position 2 needing 7, a TotalSignUpCount of 7 gives true. The bound
            // uses the LocalData table count, while the lookup uses TotalSignUpPrizeList, which
            // InitLocalData fills one-to-one from that table.
            return this.CurrentTotalSignUpPositionID <= MonoSingleton<LocalData>.Instance.TotalSignUpPrizeDataList.Count - 1 && this.TotalSignUpCount >= this.TotalSignUpPrizeList[this.CurrentTotalSignUpPositionID].signUpTimeNeeded;
        }

        public void GetATotalSignUpPrize()
        {
            DelegateBridge _Hotfix0_GetATotalSignUpPrize = SignUpManager.__Hotfix0_GetATotalSignUpPrize;
            if (_Hotfix0_GetATotalSignUpPrize != null)
            {
                _Hotfix0_GetATotalSignUpPrize.__Gen_Delegate_Imp9(this);
            }
            else if (!this.IsTotalPrizeAvailable())
            {
                // Shown both when all chests are taken and when too few sign-ins have been
                // counted.
                MessageHelper.ShowShortMessage(new string[]
                {
                    "签到积累到一定次数后才能领取宝箱哦！"
                });
            }
            else
            {
                // The chest is always paid as Diamond with the stored prizeValue, whatever
                // prizeType the entry holds.
                CommonRewardData totalPrize = new CommonRewardData(CommonRewardType.Diamond, this.TotalSignUpPrizeList[this.CurrentTotalSignUpPositionID].prizeValue);
                List<CommonRewardData> rewardDataList = new List<CommonRewardData>();
                // The chest is granted once, with source SignUp, in the loop below.
                rewardDataList.Add(totalPrize);
                // The popup is shown before the grant loop runs.
                RewardHelper.ShowCommonRewardPopup(rewardDataList, 0f, 0f);
                foreach (CommonRewardData reward in rewardDataList)
                {
                    RewardHelper.GetReward(reward, RewardSourceType.SignUp);
                }
                // The position is advanced before saving, so the saved state already points at the
                // next chest.
                this.CurrentTotalSignUpPositionID++;
                this.SaveSignUpManagerData();
                Singleton<MessageManager>.Instance.CastEvent("Data", "GetATotalSignUpPrize");
            }
        }

        public void ChangeANewPrizeLabel()
        {
            DelegateBridge _Hotfix0_ChangeANewPrizeLabel = SignUpManager.__Hotfix0_ChangeANewPrizeLabel;
            if (_Hotfix0_ChangeANewPrizeLabel != null)
            {
                _Hotfix0_ChangeANewPrizeLabel.__Gen_Delegate_Imp9(this);
            }
            else
            {
                // The event fires before CurrentPrizeListID changes, so listeners reading it
                // during the event see the old block.
                Singleton<MessageManager>.Instance.CastEvent("Data", "ChangeANewPrizeLabel");
                // Random.Range with int bounds excludes the maximum, so the new block is 0 to 5
                // and may repeat the current one.
                this.CurrentPrizeListID = UnityEngine.Random.Range(0, 6);
                this.SaveSignUpManagerData();
            }
        }
        /// <summary>
        /// 换到新的一天
        /// </summary>
        public void ChangeToANewDay()
        {
            DelegateBridge __Hotfix0_ChangeToANewDay = SignUpManager.__Hotfix0_ChangeToANewDay;
            if (__Hotfix0_ChangeToANewDay != null)
            {
                __Hotfix0_ChangeToANewDay.__Gen_Delegate_Imp9(this);
            }
            else
            {
                // Reopens signing without moving any position, so missed days skip no slots: the
                // next claim is still CurrentSignUpPositionID.
                this.isSignUpAvailable = true;
                this.SaveSignUpManagerData();
            }
        }

        private CommonRewardData GetCommonRewardDataFromPrize(SignUpPrize thisPrize)
        {
            DelegateBridge _Hotfix0_GetCommonRewardDataFromPrize = SignUpManager.__Hotfix0_GetCommonRewardDataFromPrize;
            if (_Hotfix0_GetCommonRewardDataFromPrize != null)
            {
                return _Hotfix0_GetCommonRewardDataFromPrize.__Gen_Delegate_Imp29(this, thisPrize);
            }
            // Turns a slot into the reward data used for tips, through the same call
            // GetASignUpPrize uses to grant it.
            return RewardHelper.GetCommonReward(thisPrize.prizeType, thisPrize.prizeID, thisPrize.prizeValue);
        }

        /// <summary>
        /// Up to 30 daily slots for the current block, indexed by CurrentSignUpPositionID.
        /// </summary>
        public List<SignUpPrize> SignUpPrizeList;

        /// <summary>
        /// One entry per TotalSignUpPrizeDataList row, indexed by CurrentTotalSignUpPositionID.
        /// </summary>
        public List<TotalSignUpPrize> TotalSignUpPrizeList;

        /// <summary>
        /// Next daily slot to claim, kept within 0 to 29 by the wrap in GetASignUpPrize.
        /// </summary>
        public int CurrentSignUpPositionID;

        /// <summary>
        /// Index of the next cumulative chest; once it reaches the table count, all chests are
        /// taken.
        /// </summary>
        public int CurrentTotalSignUpPositionID;

        public int TotalSignUpCount;

        /// <summary>
        /// False from a claim until ChangeToANewDay runs.
        /// </summary>
        public bool isSignUpAvailable;

        /// <summary>
        /// Selects which 30-row block of SignUpPrizeDataList InitClassData reads.
        /// </summary>
        public int CurrentPrizeListID;

        public bool isUIInitialized;
    }
}
