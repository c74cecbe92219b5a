/*
 * Turns one pet table row into a skill whose value grows with its stars. The constructor copies
 * the row's skill fields, FinalValue adds one step for each star above the first, and ShowDescribe
 * puts that value into the row's description text.
 */
using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// A pet's skill: its stars raise its value.
    /// </summary>
    public class PetSkillInfo
    {
        public int PetSkillId;

        public string SkillName;

        public string TheSkillType;

        public RoleSkillEffect SkillEffect;

        public int CurrentStar = 1;

        private float baseValue;

        private float valuePerStar;

        private string describe;

        public PetSkillInfo(PetBaseData data)
        {
            this.PetSkillId = data.ID;
            this.SkillName = data.SkillName;
            this.TheSkillType = data.SkillType;
            // Enum.Parse throws if the row's text names no RoleSkillEffect member.
            this.SkillEffect = (RoleSkillEffect)Enum.Parse(typeof(RoleSkillEffect), data.SkillEffect);
            this.baseValue = (float)data.SkillValue;
            this.valuePerStar = (float)data.SkillValuePerStar;
            this.describe = data.SkillDescribe;
        }

        public float FinalValue
        {
            // Star 1 gives the base value alone; base 10 with 2 per star at star 3 gives 10 + 2 ×
            // 2 = 14.
            get { return this.baseValue + this.valuePerStar * (this.CurrentStar - 1); }
        }

        public string ShowDescribe
        {
            get { return string.Format(this.describe, this.FinalValue); }
        }

        public PetSkillInfo GetCopy()
        {
            // The copy is shallow, but its CurrentStar can change without touching this one.
            return (PetSkillInfo)this.MemberwiseClone();
        }
    }
}
