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
            JsonHelper.LoadJson_ListFromAB("ItemData", this.ItemDataList);
            JsonHelper.LoadJson_ListFromAB("SkillData", this.SkillDataList);
            JsonHelper.LoadJson_ListFromAB("JewelData", this.JewelDataList);
            JsonHelper.LoadJson_ListFromAB("WorldBossData", this.WorldBossDataList);
            JsonHelper.LoadJson_ListFromAB("GuildBossData", this.GuildBossDataList);
            JsonHelper.LoadJson_ListFromAB("GuildBossTotalDamageRewardData", this.GuildBossTotalDamageRewardDataList);
            this.IsLoaded = true;
        }

        public List<IxdeZo.UI.GuildCommonSetting> GuildCommonSettingList = new List<IxdeZo.UI.GuildCommonSetting>();

        public List<GuildTechData> GuildTechDataList = new List<GuildTechData>();
    }
}
