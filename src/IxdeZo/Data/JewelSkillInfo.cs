namespace IxdeZo.Data
{
    /// <summary>
    /// A skill a set-in jewel gives its hero.
    /// </summary>
    public class JewelSkillInfo
    {
        public int Id;
        public RoleSkillEffect SkillEffect;
        public float SkillValue;

        public JewelSkillInfo GetCopy()
        {
            return (JewelSkillInfo)this.MemberwiseClone();
        }
    }
}
