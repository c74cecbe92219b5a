/*
 * Keeps one template SkillInfo per row of LocalData's skill table and saves the current hero's
 * skills as JSON under "User_Skill" in PlayerPrefsX. The hero owns copies of these templates,
 * never the templates themselves. SaveHeroSkill writes the owned skills, their levels and the slot
 * contents; it runs after GainSkill or EquipSkill events and at the end of new-hero setup.
 * LoadHeroSkill rebuilds the same state from the save and falls back to new-hero setup when no
 * save exists. Both need the templates, which InitLocalData builds in the Init phase.
 */
using System.Collections;
using System.Collections.Generic;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    /// The skill table, by hero class.
    /// </summary>
    public class SkillManager : Singleton<SkillManager>
    {
        /// <summary>
        /// Templates start at level 1, as the SkillInfo constructor sets them.
        /// </summary>
        public List<SkillInfo> AllSkillList = new List<SkillInfo>();

        [SingletonData("Init")]
        public override void InitLocalData()
        {
            // Clearing first means a second Init run does not add each template twice.
            this.AllSkillList.Clear();
            foreach (SkillData data in MonoSingleton<LocalData>.Instance.SkillDataList)
            {
                this.AllSkillList.Add(new SkillInfo(data));
            }
        }

        public List<SkillInfo> GetHeroAllSkillList(HeroType heroType)
        {
            return this.AllSkillList.FindAll(s => s.HeroType == heroType);
        }

        public const string SaveKey = "User_Skill";

        [SingletonData("InitEventListener")]
        public override void InitEventListener()
        {
            // Listens on the "Data" channel; EventHandler reacts to only two of its keys.
            Singleton<MessageManager>.Instance.AddListener(this.EventHandler, "Data");
        }

        private void EventHandler(string key, Hashtable hash)
        {
            if (key == "GainSkill" || key == "EquipSkill")
            {
                this.SaveHeroSkill(User.Me.CurHero);
            }
        }

        /// <summary>
        /// A new hero holds the skills of its class that ask for nothing, the first in slot 1.
        /// </summary>
        [SingletonData("NewHeroData", "IxdeZo.Data.SkillManager.InitLocalData")]
        public override void InitNewHeroData()
        {
            HeroInfo hero = User.Me.CurHero;
            foreach (SkillInfo skill in this.GetHeroAllSkillList(hero.HeroType))
            {
                // Only skills that cost no honour and need no upgrade level are given free.
                if (skill.UnlockHonourNum == 0 && skill.NeedUpgradeLevel == 0)
                {
                    // The copy is taken so the hero's level changes leave the template untouched.
                    hero.GainSkill(skill.GetCopy());
                }
            }
            if (hero.SkillList.Count > 0)
            {
                // Slot 1 gets the skill at index 0 of the hero's list.
                hero.EquipSkill(1, hero.SkillList[0]);
            }
            // The save is written at once, so the key now exists for LoadHeroSkill.
            this.SaveHeroSkill(hero);
        }

        [SingletonData("LoadData", "IxdeZo.Data.SkillManager.InitLocalData")]
        public void LoadHeroSkill()
        {
            HeroInfo hero = User.Me.CurHero;
            if (!PlayerPrefsX.HasKey(SaveKey))
            {
                // InitNewHeroData saves as well, so this fallback happens only while the key is
                // missing.
                this.InitNewHeroData();
                return;
            }
            HeroSkillSaveData data = JsonMapper.ToObject<HeroSkillSaveData>(PlayerPrefsX.GetString(SaveKey));
            // Only the skill list is cleared; slot entries beyond the saved length keep whatever
            // they held.
            hero.SkillList.Clear();
            // SkillIds[i] pairs with SkillLevels[i], and SkillLevels is read at every index
            // SkillIds has.
            for (int i = 0; data.SkillIds != null && i < data.SkillIds.Length; i++)
            {
                // A saved id that is no longer in the table is dropped, and the next save leaves
                // it out.
                SkillInfo skill = this.AllSkillList.Find(s => s.Id == data.SkillIds[i]);
                if (skill != null)
                {
                    SkillInfo owned = skill.GetCopy();
                    owned.CurrentLevel = data.SkillLevels[i];
                    hero.SkillList.Add(owned);
                }
            }
            hero.UnlockedSkillSlotNum = data.UnlockedSkillSlotNum;
            // Array index 0 is slot 1. For example, [12, 0] puts owned skill 12 in slot 1 and
            // leaves slot 2 null, unless a skill has id 0.
            for (int slot = 1; data.SlotSkillIds != null && slot <= data.SlotSkillIds.Length; slot++)
            {
                SkillInfo owned = hero.SkillList.Find(s => s.Id == data.SlotSkillIds[slot - 1]);
                if (owned != null)
                {
                    owned.IsSelect = true;
                }
                // The slot key is written even when it is null, so the slot still counts as
                // present when saving.
                hero.SkillSlotInfo[slot] = owned;
            }
        }

        public void SaveHeroSkill(HeroInfo hero)
        {
            HeroSkillSaveData data = new HeroSkillSaveData();
            data.SkillIds = hero.SkillList.ConvertAll(s => s.Id).ToArray();
            data.SkillLevels = hero.SkillList.ConvertAll(s => s.CurrentLevel).ToArray();
            data.UnlockedSkillSlotNum = hero.UnlockedSkillSlotNum;
            List<int> slots = new List<int>();
            // The loop stops at the first missing slot number. With keys 1, 2 and 4, only slots 1
            // and 2 are saved.
            for (int slot = 1; hero.SkillSlotInfo.ContainsKey(slot); slot++)
            {
                // An empty slot is saved as 0.
                slots.Add(hero.SkillSlotInfo[slot] == null ? 0 : hero.SkillSlotInfo[slot].Id);
            }
            data.SlotSkillIds = slots.ToArray();
            PlayerPrefsX.SetString(SaveKey, JsonMapper.ToJson(data));
            PlayerPrefsX.Save();
        }
    }

    /// <summary>
    /// What is saved of the hero's skills: the owned ones with their levels and the skill in each
    /// slot (0 for none).
    /// </summary>
    public class HeroSkillSaveData
    {
        /// <summary>
        /// Index i of SkillIds matches index i of SkillLevels; SlotSkillIds index i is slot i+1.
        /// </summary>
        public int[] SkillIds;
        public int[] SkillLevels;
        public int[] SlotSkillIds;
        public int UnlockedSkillSlotNum;
    }
}
