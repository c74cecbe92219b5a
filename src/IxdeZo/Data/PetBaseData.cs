using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// One row of the pet table (Resources/Data/PetData): the pet, its growth and its one skill.
    /// </summary>
    public class PetBaseData
    {
        public int ID;
        public string Name;
        public string Quality;
        public string MoveType;
        public int Attack;
        public int AttackPerLevel;
        public int Hp;
        public int HpPerLevel;
        public string SkillName;
        public string SkillType;
        public string SkillEffect;
        public double SkillValue;
        public double SkillValuePerStar;
        public string SkillDescribe;
        public List<string> ComeFrom;
        public string Describe;
    }
}
