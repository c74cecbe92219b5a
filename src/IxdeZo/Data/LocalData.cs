using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// The game's data tables, loaded from Resources/Data when the game starts.
    /// </summary>
    public class LocalData : MonoSingleton<LocalData>
    {
        public List<ItemData> ItemDataList = new List<ItemData>();

        public List<SkillData> SkillDataList = new List<SkillData>();

        public List<JewelData> JewelDataList = new List<JewelData>();

        public List<WorldBossData> WorldBossDataList = new List<WorldBossData>();

        public List<GuildBossData> GuildBossDataList = new List<GuildBossData>();

        public List<GuildBossTotalDamageRewardData> GuildBossTotalDamageRewardDataList = new List<GuildBossTotalDamageRewardData>();

        public bool IsLoaded { get; private set; }

        public void LoadAllData()
        {
            DataTableLoader.LoadList("ItemData", this.ItemDataList);
            DataTableLoader.LoadList("SkillData", this.SkillDataList);
            DataTableLoader.LoadList("JewelData", this.JewelDataList);
            DataTableLoader.LoadList("WorldBossData", this.WorldBossDataList);
            DataTableLoader.LoadList("GuildBossData", this.GuildBossDataList);
            DataTableLoader.LoadList("GuildBossTotalDamageRewardData", this.GuildBossTotalDamageRewardDataList);
            this.IsLoaded = true;
        }
    }
}
