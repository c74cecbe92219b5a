using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    /// <summary>
    /// The jewel table (by id) and the jewels in the hero's bag (id to count).
    /// </summary>
    public class JewelManager : Singleton<JewelManager>
    {
        public Dictionary<int, JewelBaseInfo> AllJewelList = new Dictionary<int, JewelBaseInfo>();

        public Dictionary<ObscuredInt, ObscuredInt> JewelsBag = new Dictionary<ObscuredInt, ObscuredInt>();

        [SingletonData("Init")]
        public override void InitLocalData()
        {
            this.AllJewelList.Clear();
            foreach (JewelData data in MonoSingleton<LocalData>.Instance.JewelDataList)
            {
                this.AllJewelList[data.ID] = new JewelBaseInfo(data);
            }
        }

        [SingletonData("NewHeroData")]
        public override void InitNewHeroData()
        {
            this.JewelsBag.Clear();
        }
    }
}
