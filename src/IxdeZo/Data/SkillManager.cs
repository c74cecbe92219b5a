using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// The skill table, by hero class.
    /// </summary>
    public class SkillManager : Singleton<SkillManager>
    {
        public List<SkillInfo> AllSkillList = new List<SkillInfo>();

        [SingletonData("Init")]
        public override void InitLocalData()
        {
            this.AllSkillList.Clear();
            foreach (SkillData data in MonoSingleton<LocalData>.Instance.SkillDataList)
            {
                this.AllSkillList.Add(new SkillInfo(data));
            }
        }

        public List<SkillInfo> GetHeroAllSkillList(HeroType heroType)
        {
            return this.AllSkillList.FindAll(s => s.HeroType == heroType);
        }
    }
}
