using System.Collections.Generic;
using IxdeZo.Manager;
using LitJson;
using UnityEngine;

namespace IxdeZo.Data
{
    /// <summary>
    /// The talent table, the fragments each level costs by quality, and the hero's talents:
    /// owned talents, their slots and the fragments held, kept in the player prefs.
    /// </summary>
    public class GeniusManager : Singleton<GeniusManager>
    {
        public const string SaveKey = "User_Genius";

        public List<GeniusInfo> AllGeniusList = new List<GeniusInfo>();

        /// <summary>
        /// Fight power a talent level gives, by quality.
        /// </summary>
        public Dictionary<int, int> GeniusFightPowerDic = new Dictionary<int, int>();

        private List<GeniusUpgradeData> upgradeList = new List<GeniusUpgradeData>();

        [SingletonData("Init")]
        public override void InitLocalData()
        {
            List<GeniusData> dataList = new List<GeniusData>();
            JsonHelper.LoadJson_ListFromAB("GeniusData", dataList);
            this.AllGeniusList.Clear();
            foreach (GeniusData data in dataList)
            {
                this.AllGeniusList.Add(new GeniusInfo(data));
            }
            this.AllGeniusList.Sort((a, b) => a.Weight.CompareTo(b.Weight));
            JsonHelper.LoadJson_ListFromAB("GeniusUpgradeData", this.upgradeList);
            List<GeniusFightPowerData> powerList = new List<GeniusFightPowerData>();
            JsonHelper.LoadJson_ListFromAB("GeniusFightPowerData", powerList);
            this.GeniusFightPowerDic.Clear();
            foreach (GeniusFightPowerData power in powerList)
            {
                this.GeniusFightPowerDic[power.Quality] = power.FightPower;
            }
        }

        [SingletonData("NewHeroData", "IxdeZo.Data.GeniusManager.InitLocalData")]
        public override void InitNewHeroData()
        {
            this.ResetHeroGenius(User.Me.CurHero);
            User.Me.CurHero.SaveGeniusData();
        }

        /// <summary>
        /// Reads the hero's talents, slots and fragments back from the player prefs.
        /// </summary>
        [SingletonData("LoadData", "IxdeZo.Data.GeniusManager.InitLocalData")]
        public void LoadHeroGenius()
        {
            HeroInfo hero = User.Me.CurHero;
            this.ResetHeroGenius(hero);
            if (!PlayerPrefsX.HasKey(SaveKey))
            {
                return;
            }
            HeroGeniusSaveData data = JsonMapper.ToObject<HeroGeniusSaveData>(PlayerPrefsX.GetString(SaveKey));
            foreach (GeniusFragSaveData frag in data.FragList ?? new GeniusFragSaveData[0])
            {
                hero.GeniusFragList[frag.GeniusID] = frag.FragNum;
            }
            foreach (GeniusSaveData save in data.GeniusList ?? new GeniusSaveData[0])
            {
                if (this.GetGeniusInfoById(save.ID) != null)
                {
                    hero.GeniusList.Add(new GeniusInfo(save));
                }
            }
            foreach (GeniusSlotSaveData slot in data.SlotList ?? new GeniusSlotSaveData[0])
            {
                GeniusInfo genius = hero.GeniusList.Find(g => g.Id == slot.GeniusID);
                if (genius != null && hero.GeniusSlotInfo.ContainsKey(slot.SlotID))
                {
                    genius.IsEquiped = true;
                    hero.GeniusSlotInfo[slot.SlotID] = genius;
                }
            }
        }

        /// <summary>
        /// No talents, empty slots and no fragments of any talent.
        /// </summary>
        private void ResetHeroGenius(HeroInfo hero)
        {
            hero.GeniusList.Clear();
            hero.GeniusSlotInfo.Clear();
            for (int i = 1; i <= HeroInfo.GeniusSlotCount; i++)
            {
                hero.GeniusSlotInfo[i] = null;
            }
            hero.GeniusFragList.Clear();
            foreach (GeniusInfo genius in this.AllGeniusList)
            {
                hero.GeniusFragList[genius.Id] = 0;
            }
        }

        public void SaveHeroGenius(HeroInfo hero)
        {
            HeroGeniusSaveData data = new HeroGeniusSaveData();
            List<GeniusSaveData> geniusList = new List<GeniusSaveData>();
            foreach (GeniusInfo genius in hero.GeniusList)
            {
                geniusList.Add(genius.GetSaveData());
            }
            List<GeniusSlotSaveData> slotList = new List<GeniusSlotSaveData>();
            foreach (KeyValuePair<int, GeniusInfo> slot in hero.GeniusSlotInfo)
            {
                if (slot.Value != null)
                {
                    slotList.Add(new GeniusSlotSaveData { SlotID = slot.Key, GeniusID = slot.Value.Id });
                }
            }
            List<GeniusFragSaveData> fragList = new List<GeniusFragSaveData>();
            foreach (KeyValuePair<int, CodeStage.AntiCheat.ObscuredTypes.ObscuredInt> frag in hero.GeniusFragList)
            {
                if (frag.Value > 0)
                {
                    fragList.Add(new GeniusFragSaveData { GeniusID = frag.Key, FragNum = frag.Value });
                }
            }
            data.GeniusList = geniusList.ToArray();
            data.SlotList = slotList.ToArray();
            data.FragList = fragList.ToArray();
            PlayerPrefsX.SetString(SaveKey, JsonMapper.ToJson(data));
            PlayerPrefsX.Save();
        }

        public GeniusInfo GetGeniusInfoById(int id)
        {
            return this.AllGeniusList.Find(g => g.Id == id);
        }

        /// <summary>
        /// The highest level of a quality: one level for each row of its upgrade costs.
        /// </summary>
        public int GetGeniusMaxLevel(int quality)
        {
            return this.upgradeList.FindAll(u => u.Quality == quality).Count;
        }

        /// <summary>
        /// Fragments that take a talent of the quality from the level to the next one (level 0
        /// counts toward creating it).
        /// </summary>
        public int GetGeniusUpgradeNum(int quality, int level)
        {
            GeniusUpgradeData data = this.upgradeList.Find(u => u.Quality == quality && u.Level == level);
            return data == null ? 0 : data.FragNeed;
        }

        /// <summary>
        /// What the talent-levelling tasks count: the sum of the hero's talent levels.
        /// </summary>
        public int GetTaskData()
        {
            int sum = 0;
            foreach (GeniusInfo genius in User.Me.CurHero.GeniusList)
            {
                sum += genius.CurrentLevel;
            }
            return sum;
        }
    }

    [System.Serializable]
    public class GeniusFightPowerData
    {
        public int Quality;
        public int FightPower;
    }

    /// <summary>
    /// What is saved of the hero's talents.
    /// </summary>
    public class HeroGeniusSaveData
    {
        public GeniusSaveData[] GeniusList;
        public GeniusSlotSaveData[] SlotList;
        public GeniusFragSaveData[] FragList;
    }
}
