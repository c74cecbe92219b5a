/*
 * Holds the reward tables for adventure wins and losses and for the three wish pools, and turns
 * them into concrete rewards. InitLocalData fills the tables from LocalData. Each draw method then
 * builds a weighted list of entry Ids, asks RandomHelper for one pick and returns that entry's
 * reward. Dragon wishes take two steps: an AskServerFor method stores the matching callback in
 * CachedDragonWishContent and calls AdventureManager.DragonWish, and GetCachedReward later runs
 * that callback, which grants and shows the reward through ShowReward. GetNormalGridReward maps an
 * island grid type to its reward and reuses the win table for chests.
 */
using System;
using System.Collections.Generic;

namespace IxdeZo.Data
{
    [XLua.Hotfix]
    [XLua.LuaCallCSharp]
    public class AdvRewardManager : Singleton<AdvRewardManager>
    {
        /// <summary>
        /// GetSingleWinReward and GetSingleLoseReward look up the drawn info.Id as a key here, so
        /// each entry's Id has to equal the ID it was stored under.
        /// </summary>
        public Dictionary<int, AdvRewardInfo> AdvWinRewardList;
        public Dictionary<int, AdvRewardInfo> AdvLoseRewardList;

        /// <summary>
        /// These stay plain lists: the wish draws find the picked entry with List.Find, which
        /// returns the first entry with that Id, so if Ids repeat, the earlier entry's reward is
        /// given whichever one was drawn.
        /// </summary>
        public List<PetActivityRewardInfo> WishPetFragList;
        public List<PetActivityRewardInfo> WishGeniusFragList;
        public List<PetActivityRewardInfo> WishTotemList;


        /// <summary>
        /// Holds the pending wish callback set by the AskServerFor methods and run by
        /// GetCachedReward. Only one is held, so a second request made before GetCachedReward
        /// replaces the first.
        /// </summary>
        public Action CachedDragonWishContent;

        public AdvRewardManager()
        {
            AdvWinRewardList = new Dictionary<int, AdvRewardInfo>();
            AdvLoseRewardList = new Dictionary<int, AdvRewardInfo>();
            WishPetFragList = new List<PetActivityRewardInfo>();
            WishGeniusFragList = new List<PetActivityRewardInfo>();
            WishTotemList = new List<PetActivityRewardInfo>();
        }
        
        #region Override

        [SingletonData("Init", new[]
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
            // Dictionary.Add throws on a key that is already present. A repeated ID in the win or
            // lose data fails here, and because nothing is cleared first, a second call throws as
            // soon as it re-adds an ID.
            MonoSingleton<LocalData>.Instance.AdvWinRewardDataList.ForEach(advRewardData =>
            {
                AdvWinRewardList.Add(advRewardData.ID, new AdvRewardInfo(advRewardData));
            });
            MonoSingleton<LocalData>.Instance.AdvLoseRewardDataList.ForEach(advRewardData =>
            {
                AdvLoseRewardList.Add(advRewardData.ID, new AdvRewardInfo(advRewardData));
            });
            MonoSingleton<LocalData>.Instance.WishPetFragList.ForEach(t => { WishPetFragList.Add(new PetActivityRewardInfo(t)); });
            MonoSingleton<LocalData>.Instance.WishGeniusFragList.ForEach(t => { WishGeniusFragList.Add(new PetActivityRewardInfo(t)); });
            MonoSingleton<LocalData>.Instance.WishTotemList.ForEach(t => { WishTotemList.Add(new PetActivityRewardInfo(t)); });
        }

        #endregion

        #region Event

        private void OnServerMessage(string eventName, LitJson.JsonData data)
        {
        }

        #endregion

        #region Reward

        /// <summary>
        /// 获取冒险墙上胜利奖励
        /// </summary>
        public CommonRewardData GetSingleWinReward()
        {
            // Each table entry becomes one candidate whose weight is cast to int; RandomHelper is
            // asked for a single pick, and only that pick's Id is kept to look the entry back up.
            List<RandomObject> randomObjectList = new List<RandomObject>();
            foreach (AdvRewardInfo info in AdvWinRewardList.Values)
            {
                RandomObject randomObject = new RandomObject();
                randomObject.Id = info.Id;
                randomObject.Weight = (int) info.Weight;
                randomObjectList.Add(randomObject);
            }

            int id = RandomHelper.GetRandomList(randomObjectList, 1)[0].Id;

            CommonRewardData reward = AdvWinRewardList[id].Reward;
            // A reward that is item 46 gets its count replaced by the level-based amount from
            // GetCommonTotemMatNum, so a chest gives the same count as a TotemMat_Common grid.
            CheckNeedReplaceValue(reward);

            return reward;
        }

        /// <summary>
        /// 获取冒险墙上失败
        /// </summary>
        public CommonRewardData GetSingleLoseReward()
        {
            // Same draw as GetSingleWinReward but over the lose table, and the item 46 count
            // override applies here too.
            List<RandomObject> randomObjectList = new List<RandomObject>();
            foreach (AdvRewardInfo info in AdvLoseRewardList.Values)
            {
                RandomObject randomObject = new RandomObject();
                randomObject.Id = info.Id;
                randomObject.Weight = (int) info.Weight;
                randomObjectList.Add(randomObject);
            }

            int id = RandomHelper.GetRandomList(randomObjectList, 1)[0].Id;

            CommonRewardData reward = AdvLoseRewardList[id].Reward;
            CheckNeedReplaceValue(reward);

            return reward;
        }

        /// <summary>
        /// 祈愿飞龙·碎片
        /// </summary>
        private CommonRewardData GetWishPetFragReward()
        {
            // Wish draws apply no count override and return the entry's PetReward; the drawn Id
            // always comes from this same list, so Find has a match.
            List<RandomObject> randomObjectList = new List<RandomObject>();
            foreach (PetActivityRewardInfo info in WishPetFragList)
            {
                RandomObject randomObject = new RandomObject();
                randomObject.Id = info.Id;
                randomObject.Weight = (int) info.Weight;
                randomObjectList.Add(randomObject);
            }

            int id = RandomHelper.GetRandomList(randomObjectList, 1)[0].Id;

            CommonRewardData reward = WishPetFragList.Find(t => t.Id == id).PetReward;
            return reward;
        }

        /// <summary>
        /// 祈愿飞龙·图腾
        /// </summary>
        private CommonRewardData GetWishTotemReward()
        {
            List<RandomObject> randomObjectList = new List<RandomObject>();
            foreach (PetActivityRewardInfo info in WishTotemList)
            {
                RandomObject randomObject = new RandomObject();
                randomObject.Id = info.Id;
                randomObject.Weight = (int)info.Weight;
                randomObjectList.Add(randomObject);
            }

            int id = RandomHelper.GetRandomList(randomObjectList, 1)[0].Id;

            CommonRewardData reward = WishTotemList.Find(t => t.Id == id).PetReward;
            return reward;
        }

        /// <summary>
        /// 祈愿天女的挽歌碎片
        /// </summary>
        private CommonRewardData GetWishGeniusFragReward()
        {
            List<RandomObject> randomObjectList = new List<RandomObject>();
            foreach (PetActivityRewardInfo info in WishGeniusFragList)
            {
                RandomObject randomObject = new RandomObject();
                randomObject.Id = info.Id;
                randomObject.Weight = (int) info.Weight;
                randomObjectList.Add(randomObject);
            }

            int id = RandomHelper.GetRandomList(randomObjectList, 1)[0].Id;

            CommonRewardData reward = WishGeniusFragList.Find(t => t.Id == id).PetReward;
            return reward;
        }

        private CommonRewardData GetWishGoldReward()
        {
            // The gold is whatever OfflineBonusManager computes for an input of 10.0 * 60 = 600,
            // so the amount follows that manager's formula rather than a fixed number.
            var bonusInfo = Singleton<OfflineBonusManager>.Instance.GetOfflineBonus(10.0d * 60);
            return new CommonRewardData(CommonRewardType.Gold, bonusInfo.Gold);
        }

        private CommonRewardData GetWishDiamondReward()
        {
            // Fixed amounts: 500 diamonds here, and a count of 5 of item 26 for the jewel wish.
            return new CommonRewardData(CommonRewardType.Diamond, 500);
        }

        private CommonRewardData GetWishJewelReward()
        {
            return new CommonRewardData(CommonRewardType.Item, 26, 5);
        }

        #endregion

        #region CachedRewardCallback

        /// <summary>
        /// Each callback draws or builds its reward only when it runs, so the random pick and the
        /// gold amount are computed when GetCachedReward runs, not when the request is made.
        /// </summary>
        public void WishGoldCallBack()
        {
            CommonRewardData reward = GetWishGoldReward();
            ShowReward(reward);
        }

        public void WishDiamondCallBack()
        {
            CommonRewardData reward = GetWishDiamondReward();
            ShowReward(reward);
        }

        public void WishGeniusCallBack()
        {
            CommonRewardData reward = GetWishGeniusFragReward();
            ShowReward(reward);
        }

        public void WishPetCallBack()
        {
            CommonRewardData reward = GetWishPetFragReward();
            ShowReward(reward);
        }

        public void WishJewelCallBack()
        {
            CommonRewardData reward = GetWishJewelReward();
            ShowReward(reward);
        }

        public void WishTotemCallBack()
        {
            CommonRewardData reward = GetWishTotemReward();
            ShowReward(reward);
        }


        /// <summary>
        /// The callback is stored before DragonWish is called, so it is already in place for
        /// whatever DragonWish sets off.
        /// </summary>
        public void AskServerForWishGold(UnityEngine.GameObject btn)
        {
            CachedDragonWishContent = WishGoldCallBack;
            Singleton<AdventureManager>.Instance.DragonWish();
        }

        public void AskServerForWishDiamond(UnityEngine.GameObject btn)
        {
            CachedDragonWishContent = WishDiamondCallBack;
            Singleton<AdventureManager>.Instance.DragonWish();
        }

        public void AskServerForWishGenius(UnityEngine.GameObject btn)
        {
            CachedDragonWishContent = WishGeniusCallBack;
            Singleton<AdventureManager>.Instance.DragonWish();
        }

        public void AskServerForWishPet(UnityEngine.GameObject btn)
        {
            CachedDragonWishContent = WishPetCallBack;
            Singleton<AdventureManager>.Instance.DragonWish();
        }

        public void AskServerForJewel(UnityEngine.GameObject btn)
        {
            CachedDragonWishContent = WishJewelCallBack;
            Singleton<AdventureManager>.Instance.DragonWish();
        }

        public void AskServerForWishTotem(UnityEngine.GameObject btn)
        {
            CachedDragonWishContent = WishTotemCallBack;
            Singleton<AdventureManager>.Instance.DragonWish();
        }


        /// <summary>
        /// Runs the stored callback and then sets the field to null, so a later call with nothing
        /// new stored does nothing.
        /// </summary>
        public void GetCachedReward()
        {
            if (CachedDragonWishContent != null)
            {
                CachedDragonWishContent();
                CachedDragonWishContent = null;
            }
        }
        
        #endregion

        /// <summary>
        /// 自动冒险浮空岛上的宝箱奖励
        /// </summary>
        public CommonRewardData GetNormalGridReward(AdvGridType gridType)
        {
            // Chest draws from the adventure win table. Each of the six single-stat totem
            // materials gives one of items 47 to 52, while TotemMat_Common gives item 46 with the
            // level-based count.
            switch (gridType)
            {
                case AdvGridType.Chest:
                    return GetSingleWinReward();
                case AdvGridType.Diamond:
                    return new CommonRewardData(CommonRewardType.Diamond, MonoSingleton<UniData>.Instance.GridDiamondReward);
                case AdvGridType.Double_Diamond:
                    return new CommonRewardData(CommonRewardType.Diamond, MonoSingleton<UniData>.Instance.GridDoubleDiamondReward);
                case AdvGridType.TotemMat_HP:
                    return new CommonRewardData(CommonRewardType.Item,
                        Singleton<ItemManager>.Instance.GetItemInfoByID(47), 1);
                case AdvGridType.TotemMat_Attack:
                    return new CommonRewardData(CommonRewardType.Item,
                        Singleton<ItemManager>.Instance.GetItemInfoByID(48), 1);
                case AdvGridType.TotemMat_Hit:
                    return new CommonRewardData(CommonRewardType.Item,
                        Singleton<ItemManager>.Instance.GetItemInfoByID(49), 1);
                case AdvGridType.TotemMat_Dodge:
                    return new CommonRewardData(CommonRewardType.Item,
                        Singleton<ItemManager>.Instance.GetItemInfoByID(50), 1);
                case AdvGridType.TotemMat_Critical:
                    return new CommonRewardData(CommonRewardType.Item,
                        Singleton<ItemManager>.Instance.GetItemInfoByID(51), 1);
                case AdvGridType.TotemMat_Tenacity:
                    return new CommonRewardData(CommonRewardType.Item,
                        Singleton<ItemManager>.Instance.GetItemInfoByID(52), 1);
                case AdvGridType.TotemMat_Common:
                    return new CommonRewardData(CommonRewardType.Item,
                        Singleton<ItemManager>.Instance.GetItemInfoByID(46), GetCommonTotemMatNum());
            }

            // Any other grid type, such as Empty, falls through to null, so callers must check the
            // result.
            return null;
        }

        private void CheckNeedReplaceValue(CommonRewardData reward)
        {
            // reward.Item is read only for Item rewards, and the new count is written into
            // reward.Value on the object passed in.
            if (reward.RewardType == CommonRewardType.Item)
            {
                if (reward.Item.ID == 46)
                {
                    reward.Value = GetCommonTotemMatNum();
                }
            }
        }

        private int GetCommonTotemMatNum()
        {
            // Natural log of the hero's current level, times 10, truncated to int, plus 20. Level
            // 1 gives 0 + 20 = 20; level 10 gives ln 10 ≈ 2.303, so 23 + 20 = 43; level 100 gives
            // 46 + 20 = 66. The level needs to be at least 1, since Log(0) is negative infinity.
            return ((int) ((10.0f)*UnityEngine.Mathf.Log(User.Me.CurHero.CurLevel)) + 20);
        }

        // 显示奖励界面 并关闭祈愿飞龙界面
        private void ShowReward(CommonRewardData reward)
        {
            // The reward is granted before the popup shows it. Closing DragonWishPopup is guarded
            // by IsWindowOpen, so this also works when that window is not open.
            RewardHelper.GetReward(reward, RewardSourceType.Other);
            RewardHelper.ShowCommonRewardPopup(new[] { reward });
            if (Singleton<FensaVel.UI.MMUIManager>.Instance.IsWindowOpen("DragonWishPopup"))
            {
                Singleton<FensaVel.UI.MMUIManager>.Instance.CloseWindow("DragonWishPopup");
            }
        }
    }
}
