using System;
using System.Collections;
using System.Collections.Generic;
using FensaVel.UI;

namespace IxdeZo.Data
{
    /// <summary>
    /// The idle earnings of the current stage: what a time away brings when the game starts again
    /// (taken once, then counted from now), and what a fast fight brings at once.
    /// </summary>
    public class OfflineBonusManager : Singleton<OfflineBonusManager>
    {
        public const string SaveKey = "OfflineBonusTime";

        /// <summary>
        /// A fast fight brings this many minutes of earnings, plus one a fast fight taken before
        /// (up to as many again).
        /// </summary>
        public const int FastFightMinutes = 120;

        public DateTime LastOnlineTime = DateTime.Now;

        /// <summary>
        /// The earnings of the given seconds at the current stage: its gold and experience a
        /// minute, and its equipment drops (a number an hour of each colour). Nothing is given.
        /// </summary>
        public OfflineBonusInfo GetOfflineBonus(double seconds)
        {
            OfflineBonusInfo info = new OfflineBonusInfo();
            int minutes = (int)(seconds / 60.0);
            info.hour = minutes / 60;
            info.min = minutes % 60;
            StageInfo stage = Singleton<StageManager>.Instance.CurrentStage;
            if (stage == null)
            {
                return info;
            }
            info.Gold = stage.GoldPerMin * minutes;
            info.Exp = stage.ExpPerMin * minutes;
            foreach (KeyValuePair<EquipColor, float> drop in stage.EquipDropNumDic)
            {
                int num = (int)(drop.Value * minutes / 60f);
                for (int i = 0; i < num; i++)
                {
                    info.EquipList.Add(Singleton<EquipManager>.Instance.CreateEquip(stage.EDropLevel, drop.Key));
                }
            }
            return info;
        }

        /// <summary>
        /// Gives the earnings to the hero; equipment is gained (GainEquip) while the bag has room.
        /// </summary>
        public void GainBonus(OfflineBonusInfo info)
        {
            HeroInfo hero = User.Me.CurHero;
            hero.Gold += info.Gold;
            hero.AddExp(info.Exp);
            foreach (EquipInfo equip in info.EquipList)
            {
                if (hero.IsBagFull)
                {
                    break;
                }
                Singleton<EquipManager>.Instance.GainEquip(equip);
            }
            User.Me.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", "Gold");
            Singleton<MessageManager>.Instance.CastEvent("Data", "GainExp");
        }

        public void GetFastFightBonus()
        {
            GameStatisticsData statistics = Singleton<GameStatisticsData>.Instance;
            int minutes = FastFightMinutes + Math.Min((int)statistics.TotalFastFightNum, FastFightMinutes);
            OfflineBonusInfo info = this.GetOfflineBonus(minutes * 60.0);
            this.GainBonus(info);
            statistics.TotalFastFightNum += 1;
            statistics.SaveFastFight();
            Singleton<MessageManager>.Instance.CastEvent("Data", "FastFight");
            Singleton<DailyDataManager>.Instance.SaveStageDaily();
            MMUIManager.Instance.OpenWindow("OfflineBonusPopup", MMUIHelper.Hash("BonusData", info, "Title", "快速战斗"));
        }

        /// <summary>
        /// The time away since the last time counted: its earnings are given and shown once, and
        /// the count starts again from now.
        /// </summary>
        public OfflineBonusInfo TakeOfflineBonus()
        {
            OffLineRewardManager offline = Singleton<OffLineRewardManager>.Instance;
            offline.LastReceiveTime = this.LastOnlineTime;
            if (!offline.IsOfflineOpen || !offline.IsRewardAvailable)
            {
                return null;
            }
            OfflineBonusInfo info = this.GetOfflineBonus(offline.OfflineTime.TotalSeconds);
            this.GainBonus(info);
            this.MarkOnline();
            MMUIManager.Instance.OpenWindow("OfflineBonusPopup", MMUIHelper.Hash("BonusData", info, "Title", "离线奖励"));
            return info;
        }

        public void MarkOnline()
        {
            this.LastOnlineTime = DateTime.Now;
            // The castle's mark (OffLineRewardManager) counts from the same time as the take.
            Singleton<OffLineRewardManager>.Instance.LastReceiveTime = this.LastOnlineTime;
            PlayerPrefsX.SetString(SaveKey, this.LastOnlineTime.ToString("o"));
            PlayerPrefsX.Save();
        }

        [SingletonData("NewHeroData")]
        public void InitOnlineTime()
        {
            this.MarkOnline();
        }

        [SingletonData("LoadData")]
        public void LoadOnlineTime()
        {
            this.LastOnlineTime = PlayerPrefsX.HasKey(SaveKey) ? DateTime.Parse(PlayerPrefsX.GetString(SaveKey), null, System.Globalization.DateTimeStyles.RoundtripKind) : DateTime.Now;
        }

        [SingletonData("InitEventListener")]
        public void ListenGameData()
        {
            Singleton<MessageManager>.Instance.AddListener(this.OnDataEvent, "Data");
        }

        private void OnDataEvent(string key, Hashtable hash)
        {
            if (key == "GameStart")
            {
                this.TakeOfflineBonus();
            }
            else if (key == "StageClear")
            {
                this.MarkOnline();
            }
        }
    }
}
