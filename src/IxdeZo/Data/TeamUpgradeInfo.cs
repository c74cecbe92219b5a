/*
 * Data records for hero upgrades and rebirth: save state, per-id level caps, per-level reward
 * labels, rebirth exchange costs and per-hero-type rewards. HeroTypeRewadLabel turns a raw
 * hero-type reward row into typed form and resolves its reward skill.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityExtension;

namespace IxdeZo.Data
{
    public class UpgradeSaveData
    {
        public int currentLevel;
        public bool OnReborn;//重生状态
        public CommonRewardSaveData cSData;
    }

    [Serializable]
    public class UpgradeMaxLevel
    {
        public int Id;
        public int MaxLevel;
    }

    [Serializable]
    public class UpgradeRewardLabelData
    {
        public int level;
        public string Label1;
        public string Label2;
        public string Label3;
        public string Label4;
        public string Label5;
    }

    [Serializable]
    public class UpgradeHeroTypeRewardData
    {
        public string TheHeroType;
        public int Level;
        public string Label1;
        public string NickName;

        public int UpgradeSkillRewardId;
    }

    [Serializable]
    public class RebornExchangeRate
    {
        public int Id;
        public int GoldNum;
        public int DiamondNum;
    }

    public class HeroTypeRewadLabel
    {
        public HeroType TheHeroType;
        public int Level;
        public string Label1;

        public SkillInfo RewardSkill;

        public string NickName;

        public HeroTypeRewadLabel(UpgradeHeroTypeRewardData data)
        {
            // Enum.Parse reads the hero type by name and throws if the string is not a HeroType.
            TheHeroType = (HeroType)Enum.Parse(typeof(HeroType), data.TheHeroType);
            Level = data.Level;
            Label1 = data.Label1;
            NickName = data.NickName;
            // The reward is a copy of the first SkillManager skill with the matching id, or null
            // when none matches, so RewardSkill has to be checked before use.
            SkillInfo tempSkill = Singleton<SkillManager>.Instance.AllSkillList.Find(t => t.Id == data.UpgradeSkillRewardId);
            if (tempSkill != null)
            {
                RewardSkill = tempSkill.GetCopy();
            }
            else
            {
                RewardSkill = null;
            }
        }
    }
}
