/*
 * Builds an opposing PVP hero from a base hero and a server JSON record. The constructor copies
 * identity fields from the base hero. RefreshPVPData then replaces each block of state in turn:
 * level and power, genius slots, attributes, equipment, skills, refine, fashion, artifacts,
 * dungeon progress, pets, guild bonuses, jewels, totems and scores. Its last step is
 * UpdateFinalAttribute, which scales the computed HP and attacks by the guild bonuses. Jewels,
 * pets and totems live in private lists that the overridden properties expose, and the current
 * pets must be loaded before the totems that receive them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LitJson;
using IxdeZo.DataInterface;

using ObscuredInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredInt;

namespace IxdeZo.Data
{
    public class InvadeHeroInfo : HeroInfo
    {
        /// <summary>
        /// Filled only by JewelBaseInfo.EquipJewel during RefreshPVPData, and MyJewelList and
        /// MyJewelSkillList are recomputed from it on every read.
        /// </summary>
        private List<JewelBaseInfo> _myJewelList = new List<JewelBaseInfo>();
        /// <summary>
        /// Stays null until the first RefreshPVPData, so MyPetList returns null before that call.
        /// </summary>
        private List<IPetData> _myPetList;
        private List<TotemInfo> _myTotemInfo = new List<TotemInfo>();
        /// <summary>
        /// Holds pets from the optional PetData block whose star is at least 1, and is passed to
        /// every TotemInfo built later.
        /// </summary>
        private List<PetInfo> _myCurrentPetList = new List<PetInfo>();

        /// <summary>
        /// These are fractional bonuses read from GuildData, and UpdateFinalAttribute multiplies by
        /// (1 + value), so 0.1 means 10% more.
        /// </summary>
        public float GuildDamageValue;
        public float GuildHpValue;

        /// <summary>
        /// Only growth, ID, name and type come from the base hero, and everything else keeps what
        /// InitClassData sets until RefreshPVPData runs.
        /// </summary>
        public InvadeHeroInfo(HeroInfo baseHero)
        {
            attriGrowth = baseHero.AttriGrowth;
            ID = baseHero.ID;
            HeroName = baseHero.HeroName;
            HeroType = baseHero.HeroType;
            InitClassData();
        }

        public override List<IPetData> MyPetList
        {
            get { return _myPetList; }
        }
        public override Dictionary<ObscuredInt, ObscuredInt> MyJewelList
        {
            // Counts equipped jewels per id in a new dictionary on each read; for example, ids 5,
            // 5, 7 give {5: 2, 7: 1}.
            get
            {
                var dic = new Dictionary<ObscuredInt, ObscuredInt>();
                foreach (var t in _myJewelList)
                {
                    if (dic.ContainsKey(t.Id))
                    {
                        dic[t.Id]++;
                    }
                    else
                    {
                        dic.Add(t.Id, 1);
                    }
                }
                return dic;
            }
        }

        public override List<JewelSkillInfo> MyJewelSkillList
        {
            // Only Super-type jewels contribute, each through its skill's GetCopy, and a new list
            // is built on every read.
            get
            {
                var jewelSkillList = new List<JewelSkillInfo>();
                foreach (var t in _myJewelList)
                {
                    if (t.ThisJewelType == JewelType.Super)
                    {
                        jewelSkillList.Add(((SuperJewelInfo)t).ThisSkill.GetCopy());
                    }
                }
                return jewelSkillList;
            }
        }
        public override List<TotemInfo> MyTotemInfo
        {
            get
            {
                return _myTotemInfo;
            }
        }
        public override List<PetInfo> MyPetInfoList
        {
            get
            {
                return _myCurrentPetList;
            }
        }

        /// <summary>
        /// Power, PetData and TotemData are checked before reading, but all other keys are read
        /// directly, and blocks are loaded in a fixed order so guild values and pets exist before
        /// the steps that use them.
        /// </summary>
        public void RefreshPVPData(JsonData data)
        {
            // Base data
            HeroUUID = data["HeroUUID"].ToString();
            CurLevel = int.Parse(data["CurLevel"].ToString());
            UserHeroName = data["Name"].ToString();
            HeroType = (HeroType)Enum.Parse(typeof(HeroType), data["HeroType"].ToString());

            upgradeLevel = int.Parse(data["UpgradeLevel"].ToString());

            // When Power is absent, TotalPower keeps its previous value.
            if(((IDictionary)data).Contains("Power"))
            {
                TotalPower = int.Parse(data["Power"].ToString());
            }
            
            // Genius data
            GeniusList.Clear();
            GeniusSlotInfo.Clear();

            // Slots 1 to 6 are reset to empty, so slots missing from GeniusSlotData stay null.
            for (int i = 1; i <= 6; i++)
            {
                GeniusSlotInfo.Add(i, null);
            }

            JsonData geniusArray = data["GeniusData"];
            // Both the genius list and the slot assignments are read from the same GeniusData
            // node.
            var geniusData = ServerDataHelper.LoadServerDataList<GeniusSaveData>(geniusArray, "GeniusData");
            if (geniusData != null && geniusData.Count > 0)
            {
                geniusData.ForEach(geSaveData => GeniusList.Add(new GeniusInfo(geSaveData)));
            }

            var slotData = ServerDataHelper.LoadServerDataList<GeniusSlotSaveData>(geniusArray, "GeniusSlotData");
            if (slotData != null && slotData.Count > 0)
            {
                foreach (var item in slotData)
                {
                    // Entries with SlotID 0 are skipped, and Find gives null when no loaded genius
                    // has that id, leaving the slot empty; an id outside 1 to 6 adds a new key
                    // through the indexer.
                    if (item.SlotID != 0)
                    {
                        GeniusSlotInfo[item.SlotID] = GeniusList.Find(t => t.Id == item.GeniusID);
                    }
                }
            }

            // Attri data
            JsonData attriData = data["AttriData"];
            userBaseFLAttribute.Strength = float.Parse(attriData["Strength"].ToString());
            userBaseFLAttribute.Spirit = float.Parse(attriData["Spirit"].ToString());
            userBaseFLAttribute.Intelligence = float.Parse(attriData["Intelligence"].ToString());
            userBaseFLAttribute.Agility = float.Parse(attriData["Agility"].ToString());
            userBaseFLAttribute.Stamina = float.Parse(attriData["Stamina"].ToString());
            userBaseFLAttribute.Luck = float.Parse(attriData["Luck"].ToString());

            // Equip data; slots that this data leaves out are emptied, as the constructor left them.
            foreach (EquipPos pos in System.Enum.GetValues(typeof(EquipPos)))
            {
                EquipedList[pos] = null;
            }
            // Unlike genius and skill data, equipment is read from the root object.
            var equipData = ServerDataHelper.LoadServerDataList<EquipSaveData>(data, "EquipData");
            if (equipData != null && equipData.Count > 0)
            {
                foreach (var t in equipData)
                {
                    var equip = new EquipInfo(t, this);
                    {
                        // Entries are keyed by position, so a later item with the same position
                        // replaces an earlier one.
                        EquipedList[equip.EquipPosition] = equip;
                    }
                }
            }

            // Skill data
            SkillList.Clear();
            JsonData skillData = data["SkillData"];
            var skillSaveData = ServerDataHelper.LoadServerDataList<SkillSaveData>(skillData, "SkillData");
            var skillSlotSaveData = ServerDataHelper.LoadServerDataList<SkillSlotSaveData>(skillData, "SkillSlotData");
            LoadSkillData(skillSaveData, skillSlotSaveData);

            // Refine data
            PosRefineData.Clear();
            var refineData = data["RefineData"];
            // In LitJson, SetJsonType turns a node that is not already an array into an empty one,
            // so the loop then runs zero times.
            refineData.SetJsonType(JsonType.Array);
            for (var i = 0; i < refineData.Count; i++)
            {
                var refinedata = refineData[i];
                var refinesavedata = new RefineAttriSaveData();

                refinesavedata.Position = refinedata["Position"].ToString();
                refinesavedata.CurrentLevel = int.Parse(refinedata["CurrentLevel"].ToString());
                refinesavedata.CurrentRank = int.Parse(refinedata["CurrentRank"].ToString());

                var pos = (EquipPos)Enum.Parse(typeof(EquipPos), refinesavedata.Position);

                PosRefineData.Add(pos, new RefineInfo(refinesavedata));
            }

            // Fashion data
            var fashionSaveData = ServerDataHelper.LoadServerDataList<FashionSaveData>(data, "FashionData");
            LoadFashionData(null, fashionSaveData);

            // Artifact data
            ArtifactList.Clear();
            JsonData artifactData = data["ArtifactData"];
            ArtifactList.Clear();
            artifactData.SetJsonType(JsonType.Array);
            for (int i = 0; i < artifactData.Count; i++)
            {
                JsonData artifactJsonData = artifactData[i];
                ArtifactInfo artifactSlot = new ArtifactInfo(new ArtifactSaveData()
                {
                    Id = int.Parse(artifactJsonData["ArtifactId"].ToString()),
                    Level = int.Parse(artifactJsonData["ArtifactLevel"].ToString()),
                    IsActivateAttri1 = bool.Parse(artifactJsonData["IsActivateAttri1"].ToString()),
                    IsActivateAttri2 = bool.Parse(artifactJsonData["IsActivateAttri2"].ToString()),
                    IsActivateAttri3 = bool.Parse(artifactJsonData["IsActivateAttri3"].ToString()),
                    IsActivateAttri4 = bool.Parse(artifactJsonData["IsActivateAttri4"].ToString())
                });

                // The owner is set before the artifact joins ArtifactList.
                artifactSlot.SetOwner(this);
                ArtifactList.Add(artifactSlot);
            }

            // Dungeon data
            DungeonPassList.Clear();

            // Every dungeon known to DungeonManager starts at stage 1, and HeroDungeonData
            // overwrites only the ones it lists; an id outside AllDungeonList is added by the
            // indexer.
            foreach (var dgId in Singleton<DungeonManager>.Instance.AllDungeonList.Keys)
            {
                DungeonPassList.Add(dgId, 1);
            }

            JsonData dungeonData = data["HeroDungeonData"];
            dungeonData.SetJsonType(JsonType.Array);
            for (int i = 0; i < dungeonData.Count; i++)
            {
                JsonData tempHeroDungeon = dungeonData[i];
                int tDungeonId = int.Parse(tempHeroDungeon["DungeonId"].ToString());
                int tPassStageId = int.Parse(tempHeroDungeon["PassStageId"].ToString());

                DungeonPassList[tDungeonId] = tPassStageId;
            }

            var petSlotArray = data["HeroPetSlotData"];
            if(_myPetList == null)
            {
                _myPetList = new List<IPetData>();
            }
            var tempList = new List<PetInfo>();
            // Each slot entry is matched by PetId against a fresh PetInfo built per
            // LocalData.AllPetData entry, then the match receives ResolveData and goes into
            // _myPetList in slot order.
            var tempPetInfoList = JsonHelper.JsonToClasses<PetSaveData>(petSlotArray.ToString());
            _myPetList.Clear();

            MonoSingleton<LocalData>.Instance.AllPetData.ForEach(t =>tempList.Add(new PetInfo(t)));

            foreach (var item in tempPetInfoList)
            {
                var tempPetInfo = tempList.Find(t=>t.PetID == item.PetId);
                tempPetInfo.ResolveData(item);
                _myPetList.Add(tempPetInfo);
            }

            var guildData = data["GuildData"];
            // These values are stored here so that UpdateFinalAttribute at the end applies them.
            GuildHpValue = float.Parse(guildData["HPbonusValue"].ToString());
            GuildDamageValue = float.Parse(guildData["DMGbonusValue"].ToString());

            var JewelArray = data["JewelData"];
            var equipJewelsList = JsonHelper.JsonToClasses<EquipJewelSaveData>(JewelArray.ToString());
            // If JewelData parses to null, _myJewelList keeps the jewels from the previous call.
            if(equipJewelsList != null)
            {
                _myJewelList.Clear();

                foreach (var equipJewelSaveData in equipJewelsList)
                {
                    var pos = (EquipPos)Enum.Parse(typeof(EquipPos), equipJewelSaveData.EquipPos);
                    string jewelIds = equipJewelSaveData.JewelIDs;

                    // JewelIDs is itself a JSON string, and each non-empty value in it is a jewel
                    // id.
                    JsonData jewelArrayData = JsonHelper.Deserialize<JsonData>(jewelIds);

                    if (jewelArrayData != null)
                    {
                        foreach (KeyValuePair<string, JsonData> entry in jewelArrayData)
                        {
                            if (!string.IsNullOrEmpty(entry.Value.ToString()))
                            {
                                int jewelId = int.Parse(entry.Value.ToString());
                                // The jewel comes from the shared JewelManager table, and
                                // EquipJewel receives _myJewelList, which is how the list gets
                                // filled.
                                var jewelInfo = Singleton<JewelManager>.Instance.AllJewelList[jewelId];
                                jewelInfo.EquipJewel(_myJewelList);
                            }
                        }
                    }
                }

            }

            if(data.ContainsKey("PetData"))
            {
                string petArray = data["PetData"].ToString();
                var tPetList = JsonHelper.JsonToClasses<PetSaveData>(petArray);
                if(tPetList != null)
                {
                    Dictionary<int, PetInfo> tempPetList = new Dictionary<int, PetInfo>();
                    // Work is done on GetCopy results of each TempPetList entry, keyed by pet id,
                    // so ResolveData is applied to those results.
                    foreach (KeyValuePair<int, PetInfo> tempPet in Singleton<PetManager>.Instance.TempPetList)
                    {
                        tempPetList.Add(tempPet.Key, tempPet.Value.GetCopy());
                    }

                    _myCurrentPetList.Clear();
                    tPetList.ForEach(t =>
                        {
                            tempPetList[t.PetId].ResolveData(t);
                        });

                    // After FixPetLevel, only pets with CurrentStar at least 1 are kept as current
                    // pets.
                    foreach(KeyValuePair<int, PetInfo> tempPet in tempPetList)
                    {
                        tempPet.Value.FixPetLevel();
                        if((int)tempPet.Value.CurrentStar >= 1)
                        {
							_myCurrentPetList.Add(tempPet.Value);
                        }
                    }
                }
            }

            // This runs after PetData so each TotemInfo receives the refreshed current pet list.
            if(((IDictionary)data).Contains("TotemData"))
            {
                var totemArray = data["TotemData"];
                var totemList = JsonHelper.JsonToClasses<TotemSaveData>(totemArray.ToString());
                if(totemList != null)
                {
                    _myTotemInfo.Clear();
                    foreach (var TotemSaveData in totemList)
                    {
                        _myTotemInfo.Add(new TotemInfo(TotemSaveData, MyPetInfoList));
                    }
                }
            }
            
            // Final attributes are recomputed only after every block is loaded, and the three
            // score keys that follow are required.
            UpdateFinalAttribute();
            BonusScore = int.Parse(data["BonusScore"].ToString());
            WinCount = int.Parse(data["WinCount"].ToString());
            LoseCount = int.Parse(data["LoseCount"].ToString());
        }

        /// <summary>
        /// The universal recomputation runs first, then guild scaling is applied. For example, HP
        /// 1000 with GuildHpValue 0.2 becomes 1200, and GuildDamageValue 0.15 turns PhyAttack 200
        /// into 230, with MagAttack scaled the same way.
        /// </summary>
        public override void UpdateFinalAttribute()
        {
            UpdateUniversalData();

            finalAttribute.HP *= (1 + GuildHpValue);

            finalAttribute.PhyAttack *= (1 + GuildDamageValue);
            finalAttribute.MagAttack *= (1 + GuildDamageValue);
        }

        public override string RoleName
        {
            // The name is "PVPEnemy_" plus the enum name of HeroType.
            get { return "PVPEnemy_"+this.HeroType.ToString(); }
        }

        public override RoleTypeEnum RoleType
        {
            // Returns Monster whatever the hero type.
            get { return RoleTypeEnum.Monster; }
        }

        public override List<ISkillData> MySkillList
        {
            get
            {
                // The list is rebuilt from selected skills only while empty, so once filled it is
                // reused as is. If no skill is selected, it is rebuilt on every read.
                if(_mySkillList.Count == 0)
                {
                    this._mySkillList.Clear();

                    SkillList.FindAll(t => t.IsSelect).ForEach(
                        SInfo => _mySkillList.Add(SInfo));
                }

                return _mySkillList;
            }
        }

        protected int upgradeLevel;
        public override int UpgradeLevel
        {
            // Halves the raw level, rounding up: 5 gives 2 + 1 = 3, 4 gives 2, and 0 gives 0.
            // TotalLevel returns the raw value.
            get { return upgradeLevel/2 + upgradeLevel%2; }
        }
        public int TotalLevel
        {
            get { return upgradeLevel; }
        }
    }
}
