using IxdeZo.DataInterface;

namespace IxdeZo.Data
{
    /// <summary>
    /// A row of the monster skill table: what the boss intro shows of a skill (name and summary)
    /// and what the fight casts.
    /// </summary>
    [System.Serializable]
    public class MonsterSkillInfo : ISkillData
    {
        public int ID;
        public string Name;
        public string Summary;
        public MSkillType MSkillType;
        public string Effect;
        public float CD;
        public float LastTime;
        public float Value;
        public float FixDamage;

        public string SkillName { get { return this.Name; } }

        public SkillType SkillType { get { return SkillType.Active; } }

        public RoleSkillEffect SkillEffect
        {
            get
            {
                RoleSkillEffect effect;
                return System.Enum.TryParse(this.Effect, out effect) ? effect : default(RoleSkillEffect);
            }
        }

        public int SkillID { get { return this.ID; } }

        public float SkillCD { get { return this.CD; } }

        public float SkillLastTime { get { return this.LastTime; } }

        public float SkillValue { get { return this.Value; } }

        public float SkillFixDamage { get { return this.FixDamage; } }
    }
}
