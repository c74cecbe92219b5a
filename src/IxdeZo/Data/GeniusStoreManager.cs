using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace IxdeZo.Data
{
    /// <summary>
    /// The genius store: one free single draw a day, and one free ten-draw. A draw gives a store
    /// talent's fragments; every tenth draw gives the talent whole.
    /// </summary>
    public class GeniusStoreManager : Singleton<GeniusStoreManager>
    {
        public DateTime LastFreeDay = DateTime.MinValue;

        public bool IsTenFreeGet;

        public bool IsTodayFree
        {
            get { return this.LastFreeDay.Date < DateTime.Now.Date; }
        }

        /// <summary>
        /// Draws made; every tenth one gives a whole talent.
        /// </summary>
        public int GoldOnceTimes;

        /// <summary>
        /// Draws left before the one that gives a whole talent (0: this one).
        /// </summary>
        public int GoldLeftTimes
        {
            get { return 9 - this.GoldOnceTimes % 10; }
        }

        /// <summary>
        /// A ten-draw costs ten single draws, at the talent activity's discount while it runs.
        /// </summary>
        public int GoldTencePrice
        {
            get
            {
                int price = Singleton<CommonData>.Instance.GoldOncePrice * 10;
                return Singleton<EDActivityManager>.Instance.IsInGeniusActivity ? (int)(price * Singleton<EDActivityManager>.Instance.GeniusDiscount) : price;
            }
        }

        /// <summary>
        /// The single draw, paid by the day's free draw, else item 43, else diamonds; null when
        /// refused for want of diamonds.
        /// </summary>
        public List<CommonRewardData> GoldOnce()
        {
            if (this.IsTodayFree)
            {
                this.LastFreeDay = DateTime.Now;
            }
            else if (!Singleton<ItemManager>.Instance.UseItem(43, 1) && !RewardHelper.IsCostAvailable(UsedItemType.Diamond, Singleton<CommonData>.Instance.GoldOncePrice, "天赋单抽", IxviVexDataLog.ConsumeChangeType.GeniusDrawingOne))
            {
                return null;
            }
            return this.Draw(1, "GoldOnce");
        }

        /// <summary>
        /// The ten-draw, paid by the free one, else item 19, else diamonds; null when refused.
        /// </summary>
        public List<CommonRewardData> GoldTence()
        {
            if (!this.IsTenFreeGet)
            {
                this.IsTenFreeGet = true;
            }
            else if (!Singleton<ItemManager>.Instance.UseItem(19, 1) && !RewardHelper.IsCostAvailable(UsedItemType.Diamond, this.GoldTencePrice, "天赋十连抽", IxviVexDataLog.ConsumeChangeType.GeniusDrawingTen))
            {
                return null;
            }
            return this.Draw(10, "GoldTence");
        }

        private List<CommonRewardData> Draw(int count, string key)
        {
            List<GeniusInfo> pool = Singleton<GeniusManager>.Instance.AllGeniusList.FindAll(g => g.SourceList.Contains(GeniusSourceType.Store) && g.Weight > 0);
            int total = 0;
            pool.ForEach(g => total += g.Weight);
            List<CommonRewardData> rewards = new List<CommonRewardData>();
            for (int i = 0; i < count; i++)
            {
                int roll = UnityEngine.Random.Range(0, total);
                GeniusInfo genius = pool.Find(g => (roll -= g.Weight) < 0);
                rewards.Add(this.GoldLeftTimes == 0 ? new CommonRewardData(CommonRewardType.Genius, genius, 1) : new CommonRewardData(CommonRewardType.GeniusFrag, genius, (int)genius.GiftNum));
                this.GoldOnceTimes++;
            }
            RewardHelper.GetReward(rewards, RewardSourceType.Store);
            this.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", key);
            return rewards;
        }

        public const string SaveKey = "GeniusStore";

        /// <summary>
        /// The draws made and the free ten-draw, with the day of the last free single draw beside
        /// them, so that a new day frees it again.
        /// </summary>
        public void Save()
        {
            GeniusStoreSaveData data = new GeniusStoreSaveData();
            data.goldOnceTimes = this.GoldOnceTimes;
            data.IsTenFreeGet = this.IsTenFreeGet;
            PlayerPrefsX.SetString(SaveKey, JsonMapper.ToJson(data));
            PlayerPrefsX.SetString(SaveKey + "Day", this.LastFreeDay.ToString("o"));
            PlayerPrefsX.Save();
        }

        [SingletonData("LoadData")]
        public void Load()
        {
            if (!PlayerPrefsX.HasKey(SaveKey))
            {
                return;
            }
            GeniusStoreSaveData data = JsonMapper.ToObject<GeniusStoreSaveData>(PlayerPrefsX.GetString(SaveKey));
            this.GoldOnceTimes = data.goldOnceTimes;
            this.IsTenFreeGet = data.IsTenFreeGet;
            this.LastFreeDay = DateTime.Parse(PlayerPrefsX.GetString(SaveKey + "Day"), null, System.Globalization.DateTimeStyles.RoundtripKind);
        }

        private readonly Queue<KeyValuePair<Action<GameObject>, GameObject>> shakingHands = new Queue<KeyValuePair<Action<GameObject>, GameObject>>();

        private bool listeningShakeHand;

        /// <summary>
        /// A draw first shakes hands with the server, so that its free draws and prices follow the
        /// server's time: the draw (action, with the clicked button) runs when the server answers,
        /// and not at all without an answer.
        /// </summary>
        public void ShakeHand(Action<GameObject> action, GameObject btn)
        {
            if (!this.listeningShakeHand)
            {
                this.listeningShakeHand = true;
                MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += this.HandleShakeHand;
            }
            this.shakingHands.Enqueue(new KeyValuePair<Action<GameObject>, GameObject>(action, btn));
            JsonData data = new JsonData();
            data["HeroUUID"] = User.Me.CurHero.HeroUUID;
            MonoSingleton<ServerManager>.Instance.Send("shakeHand", data, "shakeHand");
        }

        private void HandleShakeHand(string key, JsonData data)
        {
            if (key != "shakeHand" || this.shakingHands.Count == 0)
            {
                return;
            }
            KeyValuePair<Action<GameObject>, GameObject> next = this.shakingHands.Dequeue();
            next.Key(next.Value);
        }
    }
}
