/*
 * Builds a hero's full state from one server JSON record, on top of the HeroInfo base. The
 * constructor copies static data from a base hero. RefreshTeamData then rebuilds genius,
 * attributes, equipment, skills, refine, fashion, artifacts, dungeon progress, pets, guild
 * bonuses, jewels and totems in a fixed order, and ends with UpdateFinalAttribute, which applies
 * guild multipliers after the base recompute. Pet data must be loaded before totems, since totems
 * read MyPetInfoList. Some overridden getters recompute on every read (jewel counts, jewel skills,
 * likability-scaled attributes), and the selected-skill list is cached.
 */
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using IxdeZo.DataInterface;
using UnityExtension;

namespace IxdeZo.Data
{
    /// <summary>
    /// 团队角色信息
    /// </summary>
    public class TeamPlayerInfo : HeroInfo
    {
        /// <summary>
        /// Per-hero pet list rebuilt from HeroPetSlotData; it stays null until the first
        /// RefreshTeamData.
        /// </summary>
        private List<IPetData> _myPetList;
        /// <summary>
        /// Fractional guild bonuses read from GuildData; UpdateFinalAttribute multiplies by 1 +
        /// this value, and 0 leaves attributes unchanged.
        /// </summary>
        public float GuildDamageValue;
        public float GuildHpValue;
        /// <summary>
        /// Raw upgrade count from the server; UpgradeLevel exposes it halved and rounded up.
        /// </summary>
        protected int upgradeLevel;

        /// <summary>
        /// Copies only growth, id, name and type from the given hero, then runs InitClassData; the
        /// per-player data arrives later through RefreshTeamData.
        /// </summary>
        public TeamPlayerInfo(HeroInfo baseHero)
        {
            this.attriGrowth = baseHero.AttriGrowth;
            this.ID = baseHero.ID;
            this.HeroName = baseHero.HeroName;
            this.HeroType = baseHero.HeroType;

            this.InitClassData();
        }

        public override string RoleName
        {
            // Built from the enum's integer value, so a HeroType whose value is 3 gives "Hero_3".
            get { return "Hero_" + ((int)this.HeroType).ToString(); }
        }

        public override RoleTypeEnum RoleType
        {
            get { return RoleTypeEnum.Hero; }
        }


        public override List<ISkillData> MySkillList
        {
            get
            {
                // The cache is filled from the skills marked IsSelect only while it is empty; once
                // it holds entries it is returned as is.
                if (this._mySkillList.Count == 0)
                {
                    this._mySkillList.Clear();
                    this.SkillList.FindAll(t => t.IsSelect).ForEach(SInfo => { this._mySkillList.Add(SInfo); });
                }
                return this._mySkillList;
            }
        }

        public override int UpgradeLevel
        {
            // Halves the raw level, rounding up: 5 gives 2 + 1 = 3, 4 gives 2 + 0 = 2, and 1 gives
            // 0 + 1 = 1.
            get { return this.upgradeLevel/2 + this.upgradeLevel%2; }
        }

        public int Likability { get; private set; }

        public int CurRankLevel { get; private set; }

        public override FLAttribute FinalFLAttribute
        {
            // Computed on every read as the stored final attribute times the factor
            // LikabilityHelper gives for the current Likability, so a new Likability takes effect
            // without a recompute.
            get { return this.finalFLAttribute*LikabilityHelper.LikabilityToPro(this.Likability); }
        }

        public override List<IPetData> MyPetList
        {
            get { return this._myPetList; }
        }

        public override Dictionary<ObscuredInt, ObscuredInt> MyJewelList
        {
            get
            {
                // A new dictionary is built on each call, mapping jewel id to how many of that
                // jewel are held: ids 7, 7, 9 give {7: 2, 9: 1}.
                Dictionary<ObscuredInt, ObscuredInt> outList = new Dictionary<ObscuredInt, ObscuredInt>();
                foreach (JewelBaseInfo info in this._myJewelList)
                {
                    if (outList.ContainsKey(info.Id))
                    {
                        outList[info.Id]++;
                    }
                    else
                    {
                        outList.Add(info.Id, 1);
                    }
                }
                return outList;
            }
        }
        public override List<JewelSkillInfo> MyJewelSkillList
        {
            get
            {
                List<JewelSkillInfo> outList = new List<JewelSkillInfo>();
               
                foreach (JewelBaseInfo info in _myJewelList)
                {
                    // Only Super jewels carry a skill, and each is added as a GetCopy copy; the
                    // list is rebuilt on every read.
                    if (info.ThisJewelType == JewelType.Super)
                    {
                        outList.Add(((SuperJewelInfo)info).ThisSkill.GetCopy());
                    }
                }
                return outList;
            }
        }

        public override List<TotemInfo> MyTotemInfo
        {
            get { return this._myTotemInfo; }
        }

        public override List<PetInfo> MyPetInfoList
        {
            get
            {
                return this._myCurrentPetList;
            }
        }

        private List<JewelBaseInfo> _myJewelList = new List<JewelBaseInfo>(); 
        private List<TotemInfo> _myTotemInfo = new List<TotemInfo>();
        private List<PetInfo> _myCurrentPetList = new List<PetInfo>();

        public void RefreshTeamData(JsonData data)
        {
            this.HeroUUID = data["HeroUUID"].ToString();
            this.CurLevel = int.Parse(data["CurLevel"].ToString());
            this.Likability = int.Parse(data["Likability"].ToString());
            this.UserHeroName = data["Name"].ToString();
            this.upgradeLevel = int.Parse(data["UpgradeLevel"].ToString());
            // HeroType is re-read here and overrides the type copied in the constructor;
            // Enum.Parse throws on a name or number that is not in the enum.
            this.HeroType = (HeroType) Enum.Parse(typeof (HeroType), data["HeroType"].ToString());
            //解析基因相关的数据
            this.GeniusList.Clear();
            // Slots 1 to 6 start empty, so a hero with no saved slot data still has all six keys.
            this.GeniusSlotInfo.Clear();
            for (int geI = 1; geI <= 6; geI++)
            {
                this.GeniusSlotInfo.Add(geI, null);
            }
            JsonData GeniuseDataMsg = data["GeniusData"];
            // The genius list and the slot layout both come from sub-keys of the same GeniusData
            // node.
            List<GeniusSaveData> geniusSaveData = ServerDataHelper.LoadServerDataList<GeniusSaveData>(GeniuseDataMsg, "GeniusData");
            if (geniusSaveData != null && geniusSaveData.Count > 0)
            {
                geniusSaveData.ForEach(geSaveData => { this.GeniusList.Add(new GeniusInfo(geSaveData)); });
            }
            List<GeniusSlotSaveData> geniusSlotSaveData =
                ServerDataHelper.LoadServerDataList<GeniusSlotSaveData>(GeniuseDataMsg, "GeniusSlotData");
            if (geniusSlotSaveData != null && geniusSlotSaveData.Count > 0)
            {
                // Saved slot data replaces the six default slots entirely, so only the listed
                // slots exist afterwards. Each slot maps to the loaded genius with the matching
                // Id, or to Find's default when none matches. A repeated SlotID makes Add throw.
                this.GeniusSlotInfo.Clear();
                foreach (GeniusSlotSaveData item in geniusSlotSaveData)
                {
                    this.GeniusSlotInfo.Add(item.SlotID,
                        this.GeniusList.Find(t => t.Id == item.GeniusID));
                }
            }

            #region 基础属性

            JsonData AttriMsg = data["AttriData"];
            // float.Parse uses the current culture, so the decimal separator in the JSON has to
            // match it.
            this.userBaseFLAttribute.Strength = float.Parse(AttriMsg["Strength"].ToString());
            this.userBaseFLAttribute.Spirit = float.Parse(AttriMsg["Spirit"].ToString());
            this.userBaseFLAttribute.Intelligence = float.Parse(AttriMsg["Intelligence"].ToString());
            this.userBaseFLAttribute.Agility = float.Parse(AttriMsg["Agility"].ToString());
            this.userBaseFLAttribute.Stamina = float.Parse(AttriMsg["Stamina"].ToString());
            this.userBaseFLAttribute.Luck = float.Parse(AttriMsg["Luck"].ToString());

            #endregion 基础属性

            #region 装备

            // Equipment is written by position without clearing first: a later entry for the same
            // position overwrites an earlier one, and positions missing from the data keep what
            // they held.
            List<EquipSaveData> equipSavedata = ServerDataHelper.LoadServerDataList<EquipSaveData>(data,"EquipData");
            if (equipSavedata != null && equipSavedata.Count > 0)
            {
                foreach (EquipSaveData item in equipSavedata)
                {
                    EquipInfo einfo = new EquipInfo(item, this);
                    EquipedList[einfo.EquipPosition] = einfo;
                }
            }

            #endregion 装备

            #region 技能

            this.SkillList.Clear();
            JsonData SkillMsg = data["SkillData"];
            List<SkillSaveData> svSkillData = ServerDataHelper.LoadServerDataList<SkillSaveData>(SkillMsg, "SkillData");
            #region 新技能槽

            List<SkillSlotSaveData> ssDataList = ServerDataHelper.LoadServerDataList<SkillSlotSaveData>(SkillMsg,
                "SkillSlotData");
            // LoadSkillData rebuilds SkillList from the saved skills, then points each saved slot
            // at its skill.
            this.LoadSkillData(svSkillData, ssDataList);

            #endregion 新技能槽

            #endregion 技能

            #region 精炼
            this.PosRefineData.Clear();
            JsonData RefineMsg = data["RefineData"];
            // Forcing the array type lets Count and integer indexing work on this node.
            RefineMsg.SetJsonType(JsonType.Array);
            for (int i = 0; i < RefineMsg.Count; i++)
            {
                JsonData msg = RefineMsg[i];
                RefineAttriSaveData rData = new RefineAttriSaveData();
                rData.Position = msg["Position"].ToString();
                rData.CurrentLevel = int.Parse(msg["CurrentLevel"].ToString());
                rData.CurrentRank = int.Parse(msg["CurrentRank"].ToString());

                // The position string is parsed as an EquipPos name, and each position may appear
                // only once because Add throws on a duplicate key.
                EquipPos pos = (EquipPos) Enum.Parse(typeof (EquipPos), rData.Position);
                this.PosRefineData.Add(pos, new RefineInfo(rData));
            }

            #endregion 精炼

            #region 时装

            //时装数据
            List<FashionSaveData> svFashionData = ServerDataHelper.LoadServerDataList<FashionSaveData>(data,"FashionData");
            // Fashion is loaded from the server list alone; the first argument is passed as null.
            this.LoadFashionData(null, svFashionData);

            #endregion 时装
            #region 神器

            this.ArtifactList.Clear();
            JsonData ArtifactMsg = data["ArtifactData"];
            ArtifactMsg.SetJsonType(JsonType.Array);
            for (int i = 0; i < ArtifactMsg.Count; i++)
            {
                JsonData msg = ArtifactMsg[i];
                ArtifactSaveData aData = new ArtifactSaveData();
                aData.Id = int.Parse(msg["ArtifactId"].ToString());
                aData.Level = int.Parse(msg["ArtifactLevel"].ToString());
                aData.IsActivateAttri1 = bool.Parse(msg["IsActivateAttri1"].ToString());
                aData.IsActivateAttri2 = bool.Parse(msg["IsActivateAttri2"].ToString());
                aData.IsActivateAttri3 = bool.Parse(msg["IsActivateAttri3"].ToString());
                aData.IsActivateAttri4 = bool.Parse(msg["IsActivateAttri4"].ToString());
                ArtifactInfo artifactInfo = new ArtifactInfo(aData);
                // Each artifact gets this hero as its owner before it is added to the list.
                artifactInfo.SetOwner(this);
                this.ArtifactList.Add(artifactInfo);
            }

            #endregion 神器

            #region 已击败副本

            //必须将当前已支持的副本放在字典中
            this.DungeonPassList.Clear();
            // Every dungeon known to DungeonManager starts at 1, then server entries overwrite by
            // id. With dungeons 101 and 102 and a server entry 102→5, the result is {101: 1, 102:
            // 5}. An id the manager lacks is added as well.
            foreach (int dungeonId in Singleton<DungeonManager>.Instance.AllDungeonList.Keys)
            {
                DungeonPassList.Add(dungeonId, 1);
            }
            //更新玩家定义的数据
            JsonData HeroDungeonMsg = data["HeroDungeonData"];
            HeroDungeonMsg.SetJsonType(JsonType.Array);
            for (int i = 0; i < HeroDungeonMsg.Count; i++)
            {
                JsonData msg = HeroDungeonMsg[i];
                int dungeonId = int.Parse(msg["DungeonId"].ToString());
                int passStageId = int.Parse(msg["PassStageId"].ToString());
                this.DungeonPassList[dungeonId] = passStageId;
            }
            #endregion 已击败副本

            #region 宠物数据，重载

            JsonData PetMsg = data["HeroPetSlotData"];
            if (this._myPetList == null)
            {
                this._myPetList = new List<IPetData>();
            }
            List<PetInfo> tempList = new List<PetInfo>();

            List<PetSaveData> PetData = JsonHelper.JsonToClasses<PetSaveData>(PetMsg.ToString());
            this._myPetList.Clear();
            // A fresh PetInfo is made from each LocalData pet, then each saved entry is matched by
            // PetId and its data resolved into that instance. Every saved PetId is expected to
            // exist in LocalData.
            MonoSingleton<LocalData>.Instance.AllPetData.ForEach(t => tempList.Add(new PetInfo(t)));
            foreach (PetSaveData item in PetData)
            {
                PetInfo temp = tempList.Find(t => t.PetID == item.PetId);
                temp.ResolveData(item);
                this._myPetList.Add(temp);
             }

            #endregion 宠物数据

            #region 公会数据

            JsonData GuildMsg = data["GuildData"];
            // Both bonuses are stored as fractions and applied in UpdateFinalAttribute.
            this.GuildHpValue = float.Parse(GuildMsg["HPbonusValue"].ToString());
            this.GuildDamageValue = float.Parse(GuildMsg["DMGbonusValue"].ToString());

            #endregion 公会数据 

            #region 宝石数据
            JsonData JewelMsg = data["JewelData"];
            List<EquipJewelSaveData> jewelSaveData = JsonHelper.JsonToClasses<EquipJewelSaveData>(JewelMsg.ToString());
            // Jewels are replaced only when the payload parses to a list; otherwise the previous
            // jewels stay.
            if (jewelSaveData != null)
            {
                this._myJewelList.Clear();
                foreach (EquipJewelSaveData item in jewelSaveData)
                {
                    EquipPos pos = (EquipPos)Enum.Parse(typeof(EquipPos), item.EquipPos);
                    string jewelIds = item.JewelIDs;
                    // JewelIDs is itself a JSON string whose values are jewel ids. Empty values
                    // are skipped. Each id is looked up in JewelManager, where a missing id
                    // throws, and is added to _myJewelList through EquipJewel.
                    JsonData jewelData = JsonHelper.Deserialize<JsonData>(jewelIds);
                    if (jewelData != null)
                    {
                        foreach (KeyValuePair<string, JsonData> jewelItem in jewelData)
                        {
                            if (!string.IsNullOrEmpty(jewelItem.Value.ToString()))
                            {
                                int id = int.Parse(jewelItem.Value.ToString());
                                JewelBaseInfo jewelInfo = Singleton<JewelManager>.Instance.AllJewelList[id];
                                jewelInfo.EquipJewel(this._myJewelList);
                            }
                        }
                    }
                }
            }
            #endregion

            #region 宠物
            // The whole pet block is skipped when PetData is absent, which leaves the previous
            // current-pet list in place.
            if (Extensions.ContainsKey(data,"PetData"))
            {
                List<PetSaveData> petData = JsonHelper.JsonToClasses<PetSaveData>(data["PetData"].ToString());
                if (petData != null)
                {
                    Dictionary<int, PetInfo> tempPetList = new Dictionary<int, PetInfo>();
                    // Works on copies of every PetManager template, so resolving saved data leaves
                    // the templates untouched; a saved PetId with no template makes the indexer
                    // throw.
                    foreach (KeyValuePair<int, PetInfo> item in Singleton<PetManager>.Instance.TempPetList)
                    {
                        tempPetList.Add(item.Key, item.Value.GetCopy());
                    }
                    petData.ForEach(t => tempPetList[t.PetId].ResolveData(t));
                    this._myCurrentPetList.Clear();
                    foreach (KeyValuePair<int, PetInfo> item in tempPetList)
                    {
                        // The level is fixed before the star check decides whether the pet is
                        // kept.
                        item.Value.FixPetLevel();
                        // Only pets with at least one star count as owned. The list is
                        // cleared first, so repeated refreshes rebuild it.
                        if (item.Value.CurrentStar >= 1)
                        {
                            this._myCurrentPetList.Add(item.Value);
                        }
                    }
                }

            }
            #endregion

            #region 图腾
            // As with PetData, a missing TotemData key skips the block and keeps the previous
            // totems.
            if (((IDictionary)data).Contains("TotemData"))
            {
                JsonData tempData = data["TotemData"];
                List<TotemSaveData> totemData = JsonHelper.JsonToClasses<TotemSaveData>(tempData.ToString());
                if (totemData != null)
                {
                    _myTotemInfo.Clear();
                    foreach (TotemSaveData item in totemData)
                    {
                        // Totems take the current pet list, so the pet section must run first;
                        // like pets, this list is cleared and rebuilt.
                        _myTotemInfo.Add(new TotemInfo(item,MyPetInfoList));
                    }
                }
            }
            #endregion

            // Runs last, so the final attributes see every section loaded above.
            this.UpdateFinalAttribute();
        }

        public override void UpdateFinalAttribute()
        {
            // The base recompute comes first, then the guild multipliers. For example, HP 1000
            // with GuildHpValue 0.1 becomes 1100, and PhyAttack and MagAttack both scale by 1 +
            // GuildDamageValue.
            base.UpdateUniversalData();
            if (GuildHpValue != 0)
            {
                finalAttribute.HP = (float) finalAttribute.HP*(1 + GuildHpValue);
            }
            if (GuildDamageValue != 0)
            {
                finalAttribute.PhyAttack = (float) finalAttribute.PhyAttack*(1 + GuildDamageValue);
                finalAttribute.MagAttack = (float)finalAttribute.MagAttack * (1 + GuildDamageValue);
            }
        }

        public void LoadSkillData(List<SkillSaveData> skillSaveDataList,
            List<SkillSlotSaveData> ssDataList)
        {
            // SkillList is rebuilt from scratch, and null or empty save data leaves it empty.
            this.SkillList.Clear();
            if (skillSaveDataList != null && skillSaveDataList.Count > 0)
            {
                foreach (SkillSaveData item in skillSaveDataList)
                {
                    SkillInfo temp = new SkillInfo(item);
                    SkillList.Add(temp);
                }
            }
            // Slots named in the data are overwritten and the others keep their previous skill; a
            // SkillID with no loaded skill puts null in its slot.
            if (ssDataList != null && ssDataList.Count > 0)
            {
                foreach (SkillSlotSaveData ssData in ssDataList)
                {
                    //不对角色的技能IsSelect做任何处理
                    this.SkillSlotInfo[ssData.SlotID] = SkillList.Find(s => s.Id == ssData.SkillID);
                }
            }
        }
    }
}
