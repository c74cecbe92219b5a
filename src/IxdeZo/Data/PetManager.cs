/*
 * Keeps the pet table and the hero's pet state and stores all of it as one JSON string in
 * PlayerPrefsX. InitLocalData builds a PetInfo for each table row, and ResetHeroPets then swaps in
 * blank PetInfo objects. LoadData or InitNewHeroData fills those objects with the hero's state.
 * Fragment counts are keyed by the PetInfo objects in AllPetList, so a reset rebuilds them too.
 * Most operations check fragments or items (through ItemManager), change the pet, then call Save
 * and cast an event on the "Data" channel. Summon and UsePetFrag do not save, so their callers do.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using LitJson;
using UnityEngine;

namespace IxdeZo.Data
{
    /// <summary>
    /// The pet table (AllPetList, by pet id), the hero's summoned pets (CurrentPetList), the pets
    /// in the slots that follow the hero (CurrentPetSlot, slots 1..3), the fragments of each pet
    /// (PetFragDic) and the rules of feeding, star-up, skill star-up, refining and washing.
    /// Every change casts its key on the "Data" channel and is saved.
    /// </summary>
    public class PetManager : Singleton<PetManager>
    {
        /// <summary>
        /// Save writes every table pet under this single key, summoned or not, and LoadData reads
        /// them back from it.
        /// </summary>
        public const string SaveKey = "User_Pets";

        /// <summary>
        /// After ResetHeroPets, CurrentPetSlot always holds the keys 1 to SlotCount, with null for
        /// an empty slot; UpPet indexes these keys directly.
        /// </summary>
        public const int SlotCount = 3;

        /// <summary>
        /// Feed items are the FeedItemCount consecutive ids that start here (30 to 33);
        /// PetLevelUpOne spends them in that order and IsPetLevelAvailable scans the same range.
        /// </summary>
        public const int FirstFeedItemId = 30;

        public const int FeedItemCount = 4;

        public const int WashItemId = 23;

        public const int RefineItemId = 24;

        public const int SkillItemId = 25;

        public const int StarterPetId = 1;

        public Dictionary<int, PetInfo> AllPetList = new Dictionary<int, PetInfo>();

        public List<PetInfo> CurrentPetList = new List<PetInfo>();

        public Dictionary<int, PetInfo> CurrentPetSlot = new Dictionary<int, PetInfo>();

        /// <summary>
        /// The keys are PetInfo references, not ids, since PetInfo does not override equality. Only
        /// the objects currently in AllPetList have counts, so lookups go through the id first.
        /// Counts convert implicitly between int and ObscuredInt where they are read and written.
        /// </summary>
        public Dictionary<PetInfo, ObscuredInt> PetFragDic = new Dictionary<PetInfo, ObscuredInt>();

        private readonly System.Random random = new System.Random();

        [SingletonData("Init", "IxdeZo.Data.ItemManager.InitLocalData")]
        public override void InitLocalData()
        {
            List<PetBaseData> rows = MonoSingleton<LocalData>.Instance.AllPetData;
            JsonHelper.LoadJson_ListFromAB("PetData", rows);
            // Clearing first drops pets whose rows are no longer in the table.
            this.AllPetList.Clear();
            foreach (PetBaseData row in rows)
            {
                this.AllPetList[row.ID] = new PetInfo(row);
            }
            // This replaces the PetInfo objects just built with fresh ones and creates the empty
            // slots and zero fragment counts that the other methods index.
            this.ResetHeroPets();
        }

        /// <summary>
        /// A new hero starts with the starter pet summoned and following it in slot 1.
        /// </summary>
        [SingletonData("NewHeroData")]
        public override void InitNewHeroData()
        {
            // Resetting first discards state a previous hero left in the pet objects, slots and
            // fragments.
            this.ResetHeroPets();
            PetInfo starter;
            if (this.AllPetList.TryGetValue(StarterPetId, out starter))
            {
                // Summon makes the pet Available and rolls its slot-1 attribute at star 1. The
                // state is then raised to Assist, because the pet goes straight into slot 1.
                this.Summon(starter);
                starter.CurrentPetState = PetState.Assist;
                this.CurrentPetSlot[1] = starter;
            }
            this.Save();
        }

        [SingletonData("LoadData")]
        public void LoadData()
        {
            // Starting blank means a pet absent from the save stays unsummoned with 0 fragments.
            this.ResetHeroPets();
            if (!PlayerPrefsX.HasKey(SaveKey))
            {
                // With no save, InitNewHeroData resets again (nothing has changed yet) and writes
                // the first save.
                this.InitNewHeroData();
                return;
            }
            PetsSave save = JsonMapper.ToObject<PetsSave>(PlayerPrefsX.GetString(SaveKey));
            // A missing Pets or Attris list (null after parsing) is read as empty.
            foreach (PetSave ps in save.Pets ?? new List<PetSave>())
            {
                PetInfo pet;
                // A saved pet whose id is not in the table is dropped, and the next Save leaves it
                // out.
                if (!this.AllPetList.TryGetValue(ps.PetId, out pet))
                {
                    continue;
                }
                // Fragments are restored before the summoned check, because unsummoned pets
                // collect fragments toward their summon.
                this.PetFragDic[pet] = ps.Frag;
                if (!ps.Summoned)
                {
                    continue;
                }
                // Available is set first and is raised to Assist below only when the save puts the
                // pet in a slot.
                pet.CurrentPetState = PetState.Available;
                pet.CurrentLevel = ps.Level;
                pet.CurExp = ps.Exp;
                pet.CurrentStar = ps.Star;
                pet.ColorType = (PetColorType)ps.Color;
                pet.PetSkillList[0].CurrentStar = ps.SkillStar;
                foreach (AttriSave a in ps.Attris ?? new List<AttriSave>())
                {
                    // Attributes are rebuilt from saved values rather than rolled. thisParent
                    // links each one back to its pet, as UnlockAssistAttri does.
                    pet.AssistAttriInfoSlot[a.Slot] = new PetAssistAttriInfo
                    {
                        AttriType = (PetAttriType)a.Type,
                        QualityType = (AttriQualityType)a.Quality,
                        Level = a.Level,
                        CurrentRefineValue = a.RefineValue,
                        RefineItemUsed = a.RefineItemUsed,
                        thisParent = pet
                    };
                }
                this.CurrentPetList.Add(pet);
                // A slot of 0, the default for a pet in no slot, leaves the pet Available.
                if (ps.Slot > 0)
                {
                    pet.CurrentPetState = PetState.Assist;
                    this.CurrentPetSlot[ps.Slot] = pet;
                }
            }
        }

        /// <summary>
        /// Writes every pet in AllPetList, including unsummoned ones, so their fragment counts
        /// survive a reload.
        /// </summary>
        public void Save()
        {
            PetsSave save = new PetsSave();
            save.Pets = new List<PetSave>();
            foreach (PetInfo pet in this.AllPetList.Values)
            {
                PetSave ps = new PetSave();
                ps.PetId = pet.PetID;
                ps.Frag = this.GetPetFragNum(pet.PetID);
                // Assist counts as summoned here; LoadData turns the pet back into Assist from the
                // Slot field.
                ps.Summoned = pet.CurrentPetState != PetState.Unavailable;
                ps.Level = pet.CurrentLevel;
                ps.Exp = pet.CurExp;
                ps.Star = pet.CurrentStar;
                ps.Color = (int)pet.ColorType;
                ps.SkillStar = pet.PetSkillList[0].CurrentStar;
                ps.Attris = new List<AttriSave>();
                foreach (KeyValuePair<int, PetAssistAttriInfo> pair in pet.AssistAttriInfoSlot)
                {
                    // Null slots are not written, so they stay null after loading and
                    // UnlockAssistAttri can fill them later.
                    if (pair.Value != null)
                    {
                        ps.Attris.Add(new AttriSave { Slot = pair.Key, Type = (int)pair.Value.AttriType, Quality = (int)pair.Value.QualityType, Level = pair.Value.Level, RefineValue = pair.Value.CurrentRefineValue, RefineItemUsed = pair.Value.RefineItemUsed });
                    }
                }
                // Finds the pet's slot by reference; a pet in no slot keeps Slot at its default of
                // 0.
                foreach (KeyValuePair<int, PetInfo> slot in this.CurrentPetSlot)
                {
                    if (slot.Value == pet)
                    {
                        ps.Slot = slot.Key;
                    }
                }
                save.Pets.Add(ps);
            }
            PlayerPrefsX.SetString(SaveKey, JsonMapper.ToJson(save));
            PlayerPrefsX.Save();
        }

        /// <summary>
        /// Replaces every PetInfo in AllPetList with a fresh one from the same row (level 1, star
        /// 1, Unavailable, empty attribute slots). A PetInfo taken from AllPetList before the reset
        /// is no longer the one in it and has no fragment entry.
        /// </summary>
        private void ResetHeroPets()
        {
            this.CurrentPetList.Clear();
            this.CurrentPetSlot.Clear();
            this.PetFragDic.Clear();
            for (int slot = 1; slot <= SlotCount; slot++)
            {
                this.CurrentPetSlot[slot] = null;
            }
            // BaseRows copies the rows into a new list first, so the assignments into AllPetList
            // below do not modify the dictionary being enumerated, which would throw.
            foreach (PetBaseData row in this.BaseRows())
            {
                PetInfo pet = new PetInfo(row);
                this.AllPetList[row.ID] = pet;
                this.PetFragDic[pet] = 0;
            }
        }

        private List<PetBaseData> BaseRows()
        {
            List<PetBaseData> rows = new List<PetBaseData>();
            foreach (PetInfo pet in this.AllPetList.Values)
            {
                rows.Add(pet.BaseData);
            }
            return rows;
        }

        /// <summary>
        /// Casts nothing and does not save; AddPet, GeneratePet and InitNewHeroData save after
        /// calling it.
        /// </summary>
        private void Summon(PetInfo pet)
        {
            pet.CurrentPetState = PetState.Available;
            this.UnlockAssistAttri(pet);
            this.CurrentPetList.Add(pet);
        }

        #region Fragments

        /// <summary>
        /// Returns 0 both for an unknown id and for a pet with no fragment entry.
        /// </summary>
        public int GetPetFragNum(int petId)
        {
            PetInfo pet;
            ObscuredInt num;
            if (!this.AllPetList.TryGetValue(petId, out pet) || !this.PetFragDic.TryGetValue(pet, out num))
            {
                return 0;
            }
            return num;
        }

        public void AddPetFrag(int petId, int num)
        {
            PetInfo pet;
            if (!this.AllPetList.TryGetValue(petId, out pet))
            {
                Debug.LogError("PetManager: no pet " + petId);
                return;
            }
            // Reads through GetPetFragNum so a missing entry starts from 0. The change is saved at
            // once.
            this.PetFragDic[pet] = this.GetPetFragNum(petId) + num;
            this.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", "AddPetFrag");
        }

        /// <summary>
        /// Takes num fragments of the pet; false (and nothing changes) when it has fewer.
        /// </summary>
        public bool UsePetFrag(PetInfo pet, int num)
        {
            // The pet passed in may be a GetCopy clone that is not a key. So the count is read by
            // id, and the new count is written under the AllPetList object. Nothing is saved here:
            // StarUp and GeneratePet save after a success.
            int have = this.GetPetFragNum(pet.PetID);
            if (have < num)
            {
                return false;
            }
            this.PetFragDic[this.AllPetList[pet.PetID]] = have - num;
            Singleton<MessageManager>.Instance.CastEvent("Data", "UsePetFrag");
            return true;
        }

        /// <summary>
        /// A whole pet as a reward: summoned if the hero has none of it, otherwise its summon
        /// fragments.
        /// </summary>
        public void AddPet(int petId)
        {
            PetInfo pet;
            if (!this.AllPetList.TryGetValue(petId, out pet))
            {
                Debug.LogError("PetManager: no pet " + petId);
                return;
            }
            // Any summoned pet (Available or Assist) gets 10 fragments instead, the amount a
            // summon costs. AddPetFrag then saves and casts its own event.
            if (pet.CurrentPetState == PetState.Unavailable)
            {
                this.Summon(pet);
                this.Save();
                Singleton<MessageManager>.Instance.CastEvent("Data", "GeneratePet");
            }
            else
            {
                this.AddPetFrag(petId, 10);
            }
        }

        #endregion

        #region Summon and slots

        /// <summary>
        /// Summons a pet from its fragments; false with a message when they are too few.
        /// </summary>
        public bool GeneratePet(PetInfo pet)
        {
            // Only an unsummoned pet can be generated. While it is Unavailable, NextStarUnlockNum
            // is 10, so a summon takes 10 fragments.
            if (pet.CurrentPetState != PetState.Unavailable)
            {
                return false;
            }
            // When fragments are short, UsePetFrag changes nothing, so a refused summon costs
            // nothing.
            if (!this.UsePetFrag(pet, pet.NextStarUnlockNum))
            {
                MessageHelper.ShowShortMessage("碎片不足");
                return false;
            }
            this.Summon(pet);
            this.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", "GeneratePet");
            return true;
        }

        /// <summary>
        /// Puts a summoned pet into the first empty slot.
        /// </summary>
        public void UpPet(PetInfo pet)
        {
            // Only Available pets are accepted. A pet already in a slot is Assist and is refused
            // silently, so UpPet never puts one pet into two slots.
            if (pet.CurrentPetState != PetState.Available)
            {
                return;
            }
            for (int slot = 1; slot <= SlotCount; slot++)
            {
                // The indexer is safe because ResetHeroPets creates keys 1..SlotCount; slots fill
                // from 1 upward.
                if (this.CurrentPetSlot[slot] == null)
                {
                    this.CurrentPetSlot[slot] = pet;
                    pet.CurrentPetState = PetState.Assist;
                    this.Save();
                    Singleton<MessageManager>.Instance.CastEvent("Data", "UpPet");
                    return;
                }
            }
            MessageHelper.ShowShortMessage("出阵位置已满");
        }

        /// <summary>
        /// Takes the pet of a slot back; the slot becomes empty.
        /// </summary>
        public void BackPet(int slotId)
        {
            PetInfo pet;
            // Slot ids outside the dictionary and empty slots are ignored without a message.
            if (!this.CurrentPetSlot.TryGetValue(slotId, out pet) || pet == null)
            {
                return;
            }
            pet.CurrentPetState = PetState.Available;
            this.CurrentPetSlot[slotId] = null;
            this.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", "BackPet");
        }

        public void GoldenPet(PetInfo pet)
        {
            // Only the colour changes; this method checks no cost or state.
            pet.ColorType = PetColorType.Color1;
            this.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", "GoldenPet");
        }

        #endregion

        #region Level

        /// <summary>
        /// Experience from level-1 to level: 50 per level reached, so level 2 takes 100.
        /// </summary>
        public int GetLevelNum(int level)
        {
            // Experience for one level step is 50 times the level reached: level 2 takes 100,
            // level 3 takes 150, and level 1 or below takes 0.
            return level <= 1 ? 0 : 50 * level;
        }

        /// <summary>
        /// Total experience a pet has when it reaches level.
        /// </summary>
        public int GetLevelUpNum(int level)
        {
            // Sums each step from level 2 up: level 2 gives 100, level 3 gives 100 + 150 = 250,
            // level 4 gives 450. CurExp holds this running total, not the experience within the
            // current level.
            int total = 0;
            for (int l = 2; l <= level; l++)
            {
                total += this.GetLevelNum(l);
            }
            return total;
        }

        /// <summary>
        /// Feeds one feed item; refused with a message at the hero's level or without the item.
        /// </summary>
        public void PetLevelUp(PetInfo pet, ItemInfo feed)
        {
            if (pet.NextLevelUpNum == -1)
            {
                MessageHelper.ShowShortMessage("不能超过人物等级");
                return;
            }
            // The item is spent before experience is added, so a failed UseItem changes nothing.
            if (!Singleton<ItemManager>.Instance.UseItem(feed.ID, 1))
            {
                MessageHelper.ShowShortMessage("材料不足");
                return;
            }
            this.AddPetExp(pet, feed.UsedValue);
            this.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", "PetLevelUp");
        }

        /// <summary>
        /// Feeds items, the smallest first, until the pet gains one level or the items run out.
        /// </summary>
        public void PetLevelUpOne(PetInfo pet)
        {
            if (pet.NextLevelUpNum == -1)
            {
                MessageHelper.ShowShortMessage("不能超过人物等级");
                return;
            }
            // Stops once the pet gains one level. For example, a level-1 pet with 0 experience
            // needs 100; if item 30 gives 40, three are used (40, 80, 120), and the extra 20 stays
            // in CurExp.
            int startLevel = pet.CurrentLevel;
            bool fed = false;
            for (int id = FirstFeedItemId; id < FirstFeedItemId + FeedItemCount && pet.CurrentLevel == startLevel; id++)
            {
                ItemInfo feed = Singleton<ItemManager>.Instance.GetItemInfoByID(id);
                // UseItem comes last in the condition, so no item is consumed once the level has
                // changed or the hero's level is reached.
                while (pet.CurrentLevel == startLevel && pet.NextLevelUpNum != -1 && Singleton<ItemManager>.Instance.UseItem(id, 1))
                {
                    this.AddPetExp(pet, feed.UsedValue);
                    fed = true;
                }
            }
            // The cap was checked above, so fed stays false only when none of the four feed items
            // is held.
            if (!fed)
            {
                MessageHelper.ShowShortMessage("材料不足");
                return;
            }
            this.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", "PetLevelUpOne");
        }

        /// <summary>
        /// Adds experience and raises levels while it reaches them; at the hero's level the extra
        /// experience is kept for later.
        /// </summary>
        private void AddPetExp(PetInfo pet, int exp)
        {
            // Example: a level-1 pet with 0 experience gains 300. It passes 100 (level 2) and 250
            // (level 3), then stops at 450. If the hero is level 3, NextLevelUpNum is -1 and all
            // 300 stay in CurExp.
            pet.CurExp += exp;
            while (pet.NextLevelUpNum != -1 && pet.CurExp >= pet.NextLevelUpNum)
            {
                pet.CurrentLevel++;
                // Cast once for each level gained, so a single feed can cast this several times.
                Singleton<MessageManager>.Instance.CastEvent("Data", "PetUpOneLevel");
            }
        }

        #endregion

        #region Skill

        /// <summary>
        /// Skill items that raise the skill to star; -1 past the top star.
        /// </summary>
        public int GetSkillUpNum(int star)
        {
            if (star > PetInfo.MaxStar)
            {
                return -1;
            }
            // Raising the skill to star 2 costs 5 items, to star 3 costs 10, and to star 5 costs
            // 20.
            return 5 * (star - 1);
        }

        /// <summary>
        /// Raises the skill one star, up to the pet's own star, paid with skill items; casts
        /// "PetSkillUp" with the skill before and after.
        /// </summary>
        public void PetSkillUp(PetInfo pet)
        {
            PetSkillInfo skill = pet.PetSkillList[0];
            int cost = this.GetSkillUpNum(skill.CurrentStar + 1);
            // The checks run in this order: top star, then the pet's own star, then items. Items
            // are taken only when both caps allow the raise.
            if (cost == -1)
            {
                MessageHelper.ShowShortMessage("已满星");
                return;
            }
            if (skill.CurrentStar >= pet.CurrentStar)
            {
                MessageHelper.ShowShortMessage("技能星级不能超过宠物星级");
                return;
            }
            if (!Singleton<ItemManager>.Instance.UseItem(SkillItemId, cost))
            {
                MessageHelper.ShowShortMessage("材料不足");
                return;
            }
            // The copy is taken before the raise so the event carries the old and new star
            // separately.
            PetSkillInfo oldSkill = skill.GetCopy();
            skill.CurrentStar++;
            this.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", oldSkill, skill.GetCopy(), "PetSkillUp");
        }

        #endregion

        #region Assist attributes

        /// <summary>
        /// Gives every slot up to the pet's star its first attribute.
        /// </summary>
        public void UnlockAssistAttri(PetInfo pet)
        {
            // Slots run from 1 to the pet's star, capped at MaxStar - 1, the keys PetInfo creates.
            // At star 3, slots 1 to 3 are filled; at star 5, slots 1 to 4. Attributes already
            // rolled are kept.
            for (int slot = 1; slot < PetInfo.MaxStar && slot <= pet.CurrentStar; slot++)
            {
                if (pet.AssistAttriInfoSlot[slot] == null)
                {
                    PetAssistAttriInfo attri = new PetAssistAttriInfo();
                    attri.thisParent = pet;
                    this.RollAttri(attri);
                    pet.AssistAttriInfoSlot[slot] = attri;
                }
            }
        }

        private void RollAttri(PetAssistAttriInfo attri)
        {
            Array types = Enum.GetValues(typeof(PetAttriType));
            attri.AttriType = (PetAttriType)types.GetValue(this.random.Next(types.Length));
            int roll = this.random.Next(100);
            // Draws from 0 to 99: 0-4 gives S (5%), 5-19 gives A (15%), 20-49 gives B (30%), and
            // the rest gives C (50%). Each attribute type is equally likely.
            attri.QualityType = roll < 5 ? AttriQualityType.S : roll < 20 ? AttriQualityType.A : roll < 50 ? AttriQualityType.B : AttriQualityType.C;
            attri.Level = 1;
            attri.CurrentRefineValue = 0;
            // Resets the level and refine progress but keeps thisParent, so a washed attribute
            // stays linked to its pet.
            attri.RefineItemUsed = 0;
        }

        /// <summary>
        /// Refine points an attribute has in total at level (0 at level 1); -1 above the cap, which
        /// is the pet's star plus one.
        /// </summary>
        public int GetRefineNum(int level, PetInfo parent)
        {
            // The level cap follows the pet's star, so a higher star lets refining go further.
            if (level > parent.CurrentStar + 1)
            {
                return -1;
            }
            // Total refine points at a level: level 1 takes 0, level 2 takes 50, level 3 takes
            // 150.
            return 25 * level * (level - 1);
        }

        /// <summary>
        /// Spends one refine item on each chosen attribute, adding 5 to 15 refine points; casts
        /// "RefinePetAttribute" with the result of each slot.
        /// </summary>
        public void RefineAttributes(List<int> slots, PetInfo pet)
        {
            // The first pass picks chosen slots that hold an attribute below its cap. A slot id
            // listed twice is added, charged and refined twice.
            List<PetAssistAttriInfo> targets = new List<PetAssistAttriInfo>();
            foreach (int slot in slots)
            {
                PetAssistAttriInfo attri;
                if (pet.AssistAttriInfoSlot.TryGetValue(slot, out attri) && attri != null && attri.NextAttriRefineNum != -1)
                {
                    targets.Add(attri);
                }
            }
            if (targets.Count == 0)
            {
                MessageHelper.ShowShortMessage("已经精炼到最高等级");
                return;
            }
            // Costs one refine item per target; if items are short, nothing is refined.
            if (!Singleton<ItemManager>.Instance.UseItem(RefineItemId, targets.Count))
            {
                MessageHelper.ShowShortMessage("精炼材料不足");
                return;
            }
            List<PetAttributeResult> results = new List<PetAttributeResult>();
            foreach (int slot in slots)
            {
                PetAssistAttriInfo attri = pet.AssistAttriInfoSlot[slot];
                if (!targets.Contains(attri))
                {
                    continue;
                }
                PetAttributeResult result = new PetAttributeResult();
                result.SlotId = slot;
                // Next(5, 16) excludes 16, so each gain is 5 to 15 points.
                result.RefineNum = this.random.Next(5, 16);
                attri.CurrentRefineValue += result.RefineNum;
                attri.RefineItemUsed++;
                // A single gain can cross several thresholds; the loop raises one level for each.
                while (attri.NextAttriRefineNum != -1 && attri.CurrentRefineValue >= attri.NextAttriRefineNum)
                {
                    attri.Level++;
                    result.IsLevelUp = true;
                }
                results.Add(result);
            }
            this.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", "RefinePetAttribute", new Hashtable { { "Result", results } });
        }

        /// <summary>
        /// Rolls new attributes into the chosen slots for PetWashNum wash items each. Their refine
        /// is lost; 60% of the refine items spent on them come back.
        /// </summary>
        public void WashAttriButes(List<int> slots, PetInfo pet)
        {
            List<PetAssistAttriInfo> targets = new List<PetAssistAttriInfo>();
            foreach (int slot in slots)
            {
                PetAssistAttriInfo attri;
                // Any attribute present can be washed, even one at its refine cap.
                if (pet.AssistAttriInfoSlot.TryGetValue(slot, out attri) && attri != null)
                {
                    targets.Add(attri);
                }
            }
            // With PetWashNum at 2, washing 3 slots costs 6 wash items.
            if (!Singleton<ItemManager>.Instance.UseItem(WashItemId, Singleton<PetDrawingManager>.Instance.PetWashNum * targets.Count))
            {
                MessageHelper.ShowShortMessage("洗练材料不足");
                return;
            }
            int refund = 0;
            foreach (PetAssistAttriInfo attri in targets)
            {
                // Computed before RollAttri clears RefineItemUsed. Integer division rounds down
                // per attribute: 7 items spent refund 4, and two attributes with 3 each refund 1 +
                // 1 = 2, not 3.
                refund += attri.RefineItemUsed * 60 / 100;
                this.RollAttri(attri);
            }
            if (refund > 0)
            {
                Singleton<ItemManager>.Instance.AddItem(RefineItemId, refund);
            }
            this.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", "WashPetAttribute");
        }

        #endregion

        /// <summary>
        /// The JSON shape written by Save and read by LoadData; LitJson maps these public fields by
        /// name.
        /// </summary>
        public class PetsSave
        {
            public List<PetSave> Pets;
        }

        public class PetSave
        {
            public int PetId;
            public int Frag;
            public bool Summoned;
            public int Level;
            public int Exp;
            public int Star;
            /// <summary>
            /// Holds the PetColorType as its int value; LoadData casts it back.
            /// </summary>
            public int Color;
            public int SkillStar;
            /// <summary>
            /// 0 means the pet is in no slot; otherwise the value is a key of CurrentPetSlot.
            /// </summary>
            public int Slot;
            public List<AttriSave> Attris;
        }

        public class AttriSave
        {
            public int Slot;
            public int Type;
            public int Quality;
            public int Level;
            public int RefineValue;
            public int RefineItemUsed;
        }
    
        /// <summary>
        /// A fresh pet of each table row, by pet id, holding none of the hero's state (for another
        /// player's pets to be read onto).
        /// </summary>
        public Dictionary<int, PetInfo> TempPetList
        {
            // Each read builds new PetInfo objects from the table rows. They are not in AllPetList
            // or PetFragDic, so changes to them affect no hero state.
            get
            {
                Dictionary<int, PetInfo> list = new Dictionary<int, PetInfo>();
                foreach (PetBaseData row in MonoSingleton<LocalData>.Instance.AllPetData)
                {
                    list[row.ID] = new PetInfo(row);
                }
                return list;
            }
        }
}
}
