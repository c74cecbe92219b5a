using System;
using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// The base hero of each class (the starting values a new hero of that class gets), by class
    /// and by id.
    /// </summary>
    public class HeroManager : Singleton<HeroManager>
    {
        public Dictionary<HeroType, HeroInfo> HeroTypeDic = new Dictionary<HeroType, HeroInfo>();

        public Dictionary<int, HeroInfo> HeroIdDic = new Dictionary<int, HeroInfo>();

        [SingletonData("Init", "IxdeZo.Data.EquipRefineManager.InitLocalData")]
        public override void InitLocalData()
        {
            this.HeroTypeDic.Clear();
            this.HeroIdDic.Clear();
            foreach (HeroType heroType in Enum.GetValues(typeof(HeroType)))
            {
                HeroInfo hero = HeroInfo.CreateNew(heroType, heroType.ToString());
                this.HeroTypeDic[heroType] = hero;
                this.HeroIdDic[hero.ID] = hero;
            }
        }
    }
}
