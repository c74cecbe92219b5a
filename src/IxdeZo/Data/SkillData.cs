/*
 * Serializable table row for one skill: owning hero type, name, type and description, base and
 * growth values, duration, cooldown, unlock honour and upgrade level, LastSkillId and SkillRank.
 */
using UnityEngine;
namespace IxdeZo.Data
{
    [System.Serializable]
    public class SkillData
    {
        public int ID;
        public string HeroType;
        public string SkillName;
        public string SkillType;
        public string SkillDescribe;
        public string RoleSkillType;
        public float SkillBaseValue;
        public float LastTime;
        public float CD;
        public float SkillDeltaValue;
        public float FixedDamage;
        public float GrowDamage;
        public int UnlockHonour;
        public int NeedUpgradeLevel;
        public int LastSkillId;
        public int SkillRank;
    }
}
