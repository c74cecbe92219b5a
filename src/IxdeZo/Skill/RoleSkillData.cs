using IxdeZo.DataInterface;

namespace IxdeZo.Skill
{
    /// <summary>
    /// A skill of a role in play: its table data and the cooldown still left, in seconds.
    /// </summary>
    public class RoleSkillData
    {
        public ISkillData SkillBaseData;

        public float SkillCDRemain;

        /// <summary>
        /// The cooldown in this fight: the skill's own cooldown, never under a tenth of a second.
        /// </summary>
        public float SkillCDInGame
        {
            get { return SkillBaseData != null ? System.Math.Max(SkillBaseData.SkillCD, 0.1f) : 0.1f; }
        }

        public void Init(ISkillData skillBaseData)
        {
            SkillBaseData = skillBaseData;
            SkillCDRemain = 0f;
        }
    }
}
