/*
 * Rebuilds another player's hero as a PVP opponent from a JSON snapshot. The constructor copies
 * identity and growth from a base HeroInfo. RefreshPVPData then loads rank, level, genius, base
 * attributes, equipment, skills, refining, fashion, artifacts, dungeon progress, pets, guild
 * bonus, jewels and totems, and ends with UpdateFinalAttribute, which scales HP and attack by the
 * guild bonus. Inside the refresh, lists are filled before the slots that look them up, and owned
 * pets are loaded before the totems built from them. SkillUnlockComparer orders SkillInfo values
 * by unlock state, upgrade level and honour.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using IxdeZo.Data;
using IxdeZo.DataInterface;
using LitJson;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    public class PvpHeroInfo : HeroInfo
    {
        /// <summary>
        /// Raw upgrade value from the snapshot; callers see it through UpgradeLevel, which halves
        /// it rounding up.
        /// </summary>
        protected int upgradeLevel;
        /// <summary>
        /// Guild bonuses are fractions added to 1 as multipliers in UpdateFinalAttribute, so 0.1
        /// means ten percent more; GuildDamageValue applies to both physical and magical attack.
        /// </summary>
        public float GuildDamageValue;
        public float GuildHpValue;

        /// <summary>
        /// Only identity and growth come from baseHero; everything else this class loads comes from
        /// RefreshPVPData.
        /// </summary>
        public PvpHeroInfo(HeroInfo baseHero)
        {
            attriGrowth = baseHero.AttriGrowth;
            ID = baseHero.ID;
            HeroName = baseHero.HeroName;
            HeroType = baseHero.HeroType;

            InitClassData();
        }

        public override string RoleName
        {
            get
            {
                // The name is the prefix plus the enum name of HeroType, so it follows HeroType
                // when RefreshPVPData reassigns it.
                return "PVPEnemy_" + HeroType.ToString();
            }
        }

        public override RoleTypeEnum RoleType
        {
            get
            {
                return RoleTypeEnum.Monster;
            }
        }

        public override List<ISkillData> MySkillList
        {
            get
            {
                // _mySkillList is reused: every read clears and refills the same list, so a list
                // kept from an earlier read changes on the next one. Only skills with IsSelect set
                // are included, and each must be castable to ISkillData.
                _mySkillList.Clear();
                SkillList.FindAll(t => { return t.IsSelect; }).ForEach(SInfo =>
                {
                    _mySkillList.Add((ISkillData)SInfo);
                });
                return _mySkillList;
            }
        }

        /// <summary>
        /// 伙伴data列表.
        /// </summary>
        private List<IPetData> _myPetList;

        /// <summary>
        /// _myPetList stays null until the first RefreshPVPData, so this returns null before then.
        /// </summary>
        public override List<IPetData> MyPetList
        {
            get
            {
                return _myPetList;
            }
        }

        private List<JewelBaseInfo> _myJewelList = new List<JewelBaseInfo>();

        public override Dictionary<ObscuredInt, ObscuredInt> MyJewelList
        {
            get
            {
                // Counts equipped jewels by id into a new dictionary on every read; jewels with
                // ids 5, 5 and 7 give {5: 2, 7: 1}.
                Dictionary<ObscuredInt, ObscuredInt> myJewelDic = new Dictionary<ObscuredInt, ObscuredInt>();

                foreach (var item in _myJewelList)
                {
                    if (myJewelDic.ContainsKey(item.Id))
                    {
                        myJewelDic[item.Id]++;
                    }
                    else
                    {
                        myJewelDic.Add(item.Id, 1);
                    }
                }

                return myJewelDic;
            }
        }

        private List<TotemInfo> _myTotemInfo = new List<TotemInfo>();

        public override List<TotemInfo> MyTotemInfo
        {
            get
            {
                return _myTotemInfo;
            }
        }

        private List<PetInfo> _myCurrentPetList = new List<PetInfo>();

        public override List<PetInfo> MyPetInfoList
        {
            get
            {
                return _myCurrentPetList;
            }
        }

        public override List<JewelSkillInfo> MyJewelSkillList
        {
            get
            {
                // A new list on every read, holding ThisSkill.GetCopy() of each Super-type jewel;
                // other jewel types add nothing, and Super jewels must be SuperJewelInfo for the
                // cast.
                List<JewelSkillInfo> skillList = new List<JewelSkillInfo>();
                foreach (var item in _myJewelList)
                {
                    if (item.ThisJewelType == JewelType.Super)
                    {
                        skillList.Add(((SuperJewelInfo)item).ThisSkill.GetCopy());
                    }
                }
                return skillList;
            }
        }

        public override int UpgradeLevel
        {
            get
            {
                // Halves the raw value rounding up: 5 gives 2 + 1 = 3, 4 gives 2 + 0 = 2, 0 gives
                // 0.
                return upgradeLevel / 2 + upgradeLevel % 2;
            }
        }

        /// <summary>
        /// 当前的KEY等级
        /// </summary>
        /// <value>当前KEY等级</value>
        public int CurRankLevel { private set; get; }

        /// <summary>
        /// Replaces this hero's state with the snapshot in data. Only PetData and TotemData are
        /// checked with ContainsKey; every other key is read directly. Numbers, bools and enum
        /// names go through Parse, so the snapshot has to carry them all in parseable form.
        /// </summary>
        public void RefreshPVPData(JsonData data)
        {
            CurRankLevel = int.Parse(data["CurRankLevel"].ToString());
            HeroUUID = data["HeroUUID"].ToString();
            CurLevel = int.Parse(data["CurLevel"].ToString());
            UserHeroName = data["Name"].ToString();
            HeroType = (HeroType)System.Enum.Parse(typeof(HeroType), data["HeroType"].ToString());
            upgradeLevel = int.Parse(data["UpgradeLevel"].ToString());

            // Both genius collections are cleared first so the Add calls below never meet an
            // existing key, and every position from Pos1 to Pos6 starts as an empty slot.
            GeniusList.Clear();
            GeniusSlotInfo.Clear();
            //先初始化所有的位数
            for (int i = (int)GeniusPos.Pos1; i <= (int)GeniusPos.Pos6; ++i)
            {
                GeniusSlotInfo.Add((GeniusPos)i, null);
            }

            //读取天赋的数据
            JsonData geniusData = data["GeniusData"];

            //首先读取天赋的数据
            var geniusSaveDataList = ServerDataHelper.LoadServerDataList<GeniusSaveData>(geniusData, "GeniusData");
            // Genius entries are loaded before slots because each slot looks its genius up in
            // GeniusList by id.
            if (null != geniusSaveDataList && geniusSaveDataList.Count > 0)
            {
                geniusSaveDataList.ForEach(geSaveData =>
                {
                    var newInfo = new GeniusInfo(geSaveData);
                    GeniusList.Add(newInfo);
                });
            }

            //再读取天赋槽的数据
            var geSlotList = ServerDataHelper.LoadServerDataList<GeniusSlotSaveData>(geniusData, "GeniusSlotData");
            if (null != geSlotList && geSlotList.Count > 0)
            {
                foreach (var geSlotData in geSlotList)
                {
                    if (geSlotData.SlotID == 0) continue;
                    // Slot 0 is skipped. Any other slot gets the genius whose Id matches, or null
                    // when none does, and the indexer adds a key if the slot is not one of the six
                    // placeholders.
                    GeniusSlotInfo[geSlotData.SlotID] = GeniusList.Find(t => { return t.Id == geSlotData.GeniusID; });
                }
            }




            JsonData attriData = data["AttriData"];

            userBaseFLAttribute.Strength = float.Parse(attriData["Strength"].ToString());
            userBaseFLAttribute.Spirit = float.Parse(attriData["Spirit"].ToString());
            userBaseFLAttribute.Intelligence = float.Parse(attriData["Intelligence"].ToString());
            userBaseFLAttribute.Agility = float.Parse(attriData["Agility"].ToString());
            userBaseFLAttribute.Stamina = float.Parse(attriData["Stamina"].ToString());
            userBaseFLAttribute.Luck = float.Parse(attriData["Luck"].ToString());

            // Slots that this data leaves out are emptied, as the constructor left them.
            foreach (EquipPos pos in System.Enum.GetValues(typeof(EquipPos)))
            {
                EquipedList[pos] = null;
            }
            var equipSaveDataList = ServerDataHelper.LoadServerDataList<EquipSaveData>(data, "EquipData");
            if (equipSaveDataList != null && equipSaveDataList.Count > 0)
            {
                foreach (var equipSaveData in equipSaveDataList)
                {
                    // Each piece is created with this hero as its owner.
                    EquipInfo equipInfo = new EquipInfo(equipSaveData, this);
                    // Later entries for the same position overwrite earlier ones.
                    EquipedList[equipInfo.EquipPosition] = equipInfo;
                }
            }

            SkillList.Clear();

            JsonData skillData = data["SkillData"];

            var skillSaveDataList = ServerDataHelper.LoadServerDataList<SkillSaveData>(skillData, "SkillData");
            var ssDataList = ServerDataHelper.LoadServerDataList<SkillSlotSaveData>(skillData, "SkillSlotData");
            // Skill slots are filled by looking up SkillList, so skills and slots go through
            // LoadSkillData together.
            LoadSkillData(skillSaveDataList, ssDataList);

            PosRefineData.Clear();
            JsonData refineData = data["RefineData"];
            // SetJsonType marks the node as an array so Count and the index work on it.
            // PosRefineData uses Add, so two entries for the same Position throw
            // ArgumentException.
            refineData.SetJsonType(JsonType.Array);
            for (int i = 0; i < refineData.Count; i++)
            {
                JsonData refineInfo = refineData[i];
                RefineAttriSaveData refineSaveData = new RefineAttriSaveData();
                refineSaveData.Position = refineInfo["Position"].ToString();
                refineSaveData.CurrentLevel = int.Parse(refineInfo["CurrentLevel"].ToString());
                refineSaveData.CurrentRank = int.Parse(refineInfo["CurrentRank"].ToString());
                EquipPos position = (EquipPos)System.Enum.Parse(typeof(EquipPos), refineSaveData.Position);
                PosRefineData.Add(position, new RefineInfo(refineSaveData));
            }


            var fsDataList = ServerDataHelper.LoadServerDataList<FashionSaveData>(data, "FashionData");
            LoadFashionData(null, fsDataList);


            //get artifactData,
            JsonData artifactData = data["ArtifactData"];
            ArtifactList.Clear();
            artifactData.SetJsonType(JsonType.Array);
            for (int j = 0; j < artifactData.Count; j++)
            {
                JsonData artifact = artifactData[j];

                var artifactInfo = new ArtifactInfo(new ArtifactSaveData()
                {
                    Id = int.Parse(artifact["ArtifactId"].ToString()),
                    Level = int.Parse(artifact["ArtifactLevel"].ToString()),
                    IsActivateAttri1 = bool.Parse(artifact["IsActivateAttri1"].ToString()),
                    IsActivateAttri2 = bool.Parse(artifact["IsActivateAttri2"].ToString()),
                    IsActivateAttri3 = bool.Parse(artifact["IsActivateAttri3"].ToString()),
                    IsActivateAttri4 = bool.Parse(artifact["IsActivateAttri4"].ToString())
                });

                // Each artifact is bound to this hero before it joins ArtifactList.
                artifactInfo.SetOwner(this);

                ArtifactList.Add(artifactInfo);
            }

            //各个关卡可挑战次数
            DungeonPassList.Clear();
            // Every dungeon known to DungeonManager starts marked as passed. Entries from
            // HeroDungeonData then overwrite their stage, and an id missing from AllDungeonList is
            // added by the indexer.
            foreach (var id in Singleton<DungeonManager>.Instance.AllDungeonList.Keys)
            {
                DungeonPassList.Add(id, ((int)PassStageType.Pass));
            }

            JsonData heroDungeonData = data["HeroDungeonData"];
            heroDungeonData.SetJsonType(JsonType.Array);
            for (int j = 0; j < heroDungeonData.Count; j++)
            {
                JsonData currentDungeonData = heroDungeonData[j];
                int dungeonId = int.Parse(currentDungeonData["DungeonId"].ToString());
                int PassStageType = int.Parse(currentDungeonData["PassStageId"].ToString());
                DungeonPassList[dungeonId] = PassStageType;
            }

            //读取内史莱
            var heroPetDataList = data["HeroPetSlotData"];
            // The partner pet list is created on first use and cleared, not replaced, on later
            // refreshes, so a list obtained from MyPetList stays the live one.
            if (null == _myPetList)
            {
                _myPetList = new List<IPetData>();
            }

            List<PetInfo> tempList = new List<PetInfo>();
            var saveList = JsonHelper.JsonToClasses<IxdeZo.Data.PetSaveData>(heroPetDataList.ToString());
            _myPetList.Clear();
            // Fresh PetInfo objects are built from every pet in LocalData; each saved PetId must
            // match one, since the Find result is used without a null check.
            MonoSingleton<LocalData>.Instance.AllPetData.ForEach(t =>
            {
                tempList.Add(new PetInfo(t));
            });
            foreach (var item in saveList)
            {
                var petData = tempList.Find(t => { return t.PetID == item.PetId; });
                petData.ResolveData(item);
                _myPetList.Add(petData);
            }

            // 获得公会加成
            JsonData guildBonus = data["GuildData"];
            // Read as fractions and applied in UpdateFinalAttribute at the end of this refresh.
            GuildHpValue = float.Parse(guildBonus["HPbonusValue"].ToString());
            GuildDamageValue = float.Parse(guildBonus["DMGbonusValue"].ToString());

            //加载宝石数据
            JsonData jewelData = data["JewelData"];
            var jewelSaveList = JsonHelper.JsonToClasses<EquipJewelSaveData>(jewelData.ToString());
            // The old jewel list is cleared only when parsing returns a list, so a null result
            // leaves the previous refresh's jewels in place.
            if (jewelSaveList != null)
            {
                _myJewelList.Clear();
                foreach (var item in jewelSaveList)
                {
                    var equipPos = (EquipPos)System.Enum.Parse(typeof(EquipPos), item.EquipPos);


                    var lb_jewelIDs = item.JewelIDs;
                    // JewelIDs is itself a JSON string. Each value of the object it holds is a
                    // jewel id, empty values are skipped, and each id must be a key of
                    // AllJewelList.
                    JsonData lb_jewel = JsonHelper.Deserialize<JsonData>(lb_jewelIDs);
                    if (null != lb_jewel)
                    {
                        foreach (KeyValuePair<string, JsonData> jewelPair in lb_jewel)
                        {
                            if (!string.IsNullOrEmpty(jewelPair.Value.ToString()))
                            {
                                var jewelId = int.Parse(jewelPair.Value.ToString());
                                JewelBaseInfo jbInfo = Singleton<JewelManager>.Instance.AllJewelList[jewelId];
                                jbInfo.EquipJewel(_myJewelList);
                            }
                        }
                    }
                }


            }



            _myCurrentPetList.Clear();
            if (Extensions.ContainsKey(data, "PetData"))
            {
                var petSaveList = JsonHelper.JsonToClasses<PetSaveData>(data["PetData"].ToString());

                if (petSaveList != null)
                {
                    Dictionary<int, PetInfo> tempPetList = new Dictionary<int, PetInfo>();
                    foreach (var item in Singleton<PetManager>.Instance.TempPetList)
                    {
                        // Starts from a GetCopy() of every template pet in PetManager.TempPetList,
                        // keyed as there. Each saved PetId must be one of those keys, or the
                        // indexer throws KeyNotFoundException.
                        tempPetList.Add(item.Key, item.Value.GetCopy());
                    }

                    petSaveList.ForEach(t =>
                    {
                        tempPetList[t.PetId].ResolveData(t);
                    });


                    foreach (var item in tempPetList)
                    {
                        // FixPetLevel runs on every pet, owned or not, before the star check.
                        item.Value.FixPetLevel();
                        // Only pets with at least one star count as owned. The list is cleared
                        // before this block on every refresh, as the totem list is too.
                        if (item.Value.CurrentStar >= 1)
                        {
                            _myCurrentPetList.Add(item.Value);
                        }
                    }
                }

            }

            // Totems are built with MyPetInfoList, which is why the owned pets are loaded first.
            _myTotemInfo.Clear();
            if (Extensions.ContainsKey(data, "TotemData"))
            {
                JsonData dataTotem = data["TotemData"];
                var totemSaveList = JsonHelper.JsonToClasses<TotemSaveData>(dataTotem.ToString());
                if (totemSaveList != null)
                {
                    foreach (var item in totemSaveList)
                    {
                        _myTotemInfo.Add(new TotemInfo(item, MyPetInfoList));
                    }
                }
            }

            //最后取得最终属性
            UpdateFinalAttribute();
        }

        public override void UpdateFinalAttribute()
        {
            UpdateUniversalData();
            // The guild bonus is applied on top of whatever UpdateUniversalData produced: HP 1000
            // with GuildHpValue 0.2 becomes 1200, and attack 50 with GuildDamageValue 0.1 becomes
            // 55.
            finalAttribute.HP = finalAttribute.HP * (1 + GuildHpValue);
            finalAttribute.PhyAttack = finalAttribute.PhyAttack * (1 + GuildDamageValue);
            finalAttribute.MagAttack = finalAttribute.MagAttack * (1 + GuildDamageValue);
        }

        public void LoadSkillData(List<SkillSaveData> skillSaveDataList, List<SkillSlotSaveData> ssDataList)
        {
            // SkillList is rebuilt from scratch, but SkillSlotInfo is not cleared, so slots absent
            // from ssDataList keep what they held; either list may be null or empty.
            SkillList.Clear();
            if (null != skillSaveDataList)
            {
                if (skillSaveDataList.Count > 0)
                {
                    foreach (var skillData in skillSaveDataList)
                    {
                        SkillInfo newInfo = new SkillInfo(skillData);
                        SkillList.Add(newInfo);
                    }
                }
            }
            if (null != ssDataList)
            {
                if (ssDataList.Count > 0)
                {
                    foreach (var ssData in ssDataList)
                    {
                        // A slot whose SkillID matches no loaded skill is set to null.
                        SkillSlotInfo[ssData.SlotID] = SkillList.Find(s => { return s.Id == ssData.SkillID; });
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sorts higher CanUnlock values first, then NeedUpgradeLevel ascending, then UnlockHonourNum
    /// ascending.
    /// </summary>
    public class SkillUnlockComparer : IComparer<SkillInfo>
    {
        #region IComparer Members

        public int Compare(SkillInfo x, SkillInfo y)
        {
            // Only the first comparison is negated, which is what reverses the CanUnlock order.
            // Example: two skills equal on CanUnlock and needing levels 3 and 1 come out with
            // level 1 first.
            if (x.CanUnlock.CompareTo(y.CanUnlock) != 0)
            {
                return -x.CanUnlock.CompareTo(y.CanUnlock);
            }
            if (x.NeedUpgradeLevel.CompareTo(y.NeedUpgradeLevel) != 0)
            {
                return x.NeedUpgradeLevel.CompareTo(y.NeedUpgradeLevel);
            }
            return x.UnlockHonourNum.CompareTo(y.UnlockHonourNum);
        }

        #endregion
    }
}
