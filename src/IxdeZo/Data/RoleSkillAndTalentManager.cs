using System.Collections.Generic;
using IxdeZo.Role;
using IxdeZo.Skill;

namespace IxdeZo.Data
{
    /// <summary>
    /// Skills in the fight: cooldown refreshes, and the passive effects pets give their masters.
    /// </summary>
    public class RoleSkillAndTalentManager : Singleton<RoleSkillAndTalentManager>
    {
        private readonly Dictionary<PetCpt, List<RoleSkillData>> m_PetPassives = new Dictionary<PetCpt, List<RoleSkillData>>();

        /// <summary>
        /// Ends every cooldown of the main hero's skills (before a boss comes).
        /// </summary>
        public void RefreshHeroSkillCD()
        {
            RoleCpt hero = RoleManager.Instance.MainHero();
            if (hero == null)
                return;
            foreach (RoleSkillData skill in hero.RoleBehaviorData.Skills)
            {
                skill.SkillCDRemain = 0f;
            }
        }

        /// <summary>
        /// A skill cast by an AI (monster or pet) tells the fight it was used.
        /// </summary>
        public void TriggerMonsterAISH(RoleSkillData skillData)
        {
            Singleton<MessageManager>.Instance.CastEvent("Stage", "AISkillCast");
        }

        public void GetPetPassiveEffect(RoleSkillData skillData, PetCpt pet)
        {
            List<RoleSkillData> list;
            if (!m_PetPassives.TryGetValue(pet, out list))
            {
                list = new List<RoleSkillData>();
                m_PetPassives[pet] = list;
            }
            list.Add(skillData);
        }

        public void LosePetPassiveEffect(RoleSkillData skillData, PetCpt pet)
        {
            List<RoleSkillData> list;
            if (m_PetPassives.TryGetValue(pet, out list))
            {
                list.RemoveAll(s => s.SkillBaseData.SkillID == skillData.SkillBaseData.SkillID);
            }
        }

        /// <summary>
        /// The fast fight's buff: the hero's attack rises by the ratio until it runs out.
        /// </summary>
        public float FastFightBuffRatio;

        public System.DateTime FastFightBuffEndTime;

        public void TriggerFastFightBuff(float ratio, int seconds)
        {
            FastFightBuffRatio = ratio;
            FastFightBuffEndTime = System.DateTime.Now.AddSeconds(seconds);
            Singleton<MessageManager>.Instance.CastEvent("Stage", "FastFightBuff");
        }
    }
}
