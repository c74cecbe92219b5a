using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    /// <summary>
    /// A line of the guild log: who did what.
    /// </summary>
    public class GuildLogData
    {
        public GuildCommonAction Action;

        public string Name;
    }

    /// <summary>
    /// A line of the donation log: who gave at which tier (1 to 3).
    /// </summary>
    public class GuildDonateLogData
    {
        public int DonateLevel;

        public string Name;
    }

    /// <summary>
    /// Today's donation of the player (0 when none yet) and the guild's donation log.
    /// </summary>
    public class GuildDonateInfo
    {
        public int MyDonateLevelToday;

        public List<GuildDonateLogData> DonateLogDataList = new List<GuildDonateLogData>();

        /// <summary>
        /// One donation a day.
        /// </summary>
        public int RemainChance
        {
            get { return this.MyDonateLevelToday > 0 ? 0 : 1; }
        }
    }

    /// <summary>
    /// The two guild tech trees and the levels the player has learnt. A bonus counts only up to
    /// the guild's level.
    /// </summary>
    public class GuildTechInfo
    {
        public List<GuildTechItemData> HPTechDataList = new List<GuildTechItemData>();

        public List<GuildTechItemData> DMGTechDataList = new List<GuildTechItemData>();

        public int myHPTechLevel;

        public int myDMGTechLevel;

        public int GuildLevel;

        public float HPbonusValue
        {
            get { return BonusOf(this.HPTechDataList, this.myHPTechLevel); }
        }

        public float DMGbonusValue
        {
            get { return BonusOf(this.DMGTechDataList, this.myDMGTechLevel); }
        }

        private float BonusOf(List<GuildTechItemData> list, int learnt)
        {
            float bonus = 0f;
            foreach (GuildTechItemData data in list)
            {
                if (data.techLevel <= learnt && data.techLevel <= this.GuildLevel)
                {
                    bonus = data.value;
                }
            }
            return bonus;
        }

        public void SetLearnt(int hpLevel, int dmgLevel)
        {
            this.myHPTechLevel = hpLevel;
            this.myDMGTechLevel = dmgLevel;
            this.HPTechDataList.ForEach(t => t.isPurchased = t.techLevel <= hpLevel);
            this.DMGTechDataList.ForEach(t => t.isPurchased = t.techLevel <= dmgLevel);
        }
    }

    /// <summary>
    /// The guild's talent fragment requests and how many requests the player may still make
    /// today (one a day).
    /// </summary>
    public class GuildGiftInfo
    {
        public ObscuredInt RequestChanceRemain = 1;

        public List<GeniusGiftRequestData> RequestList = new List<GeniusGiftRequestData>();
    }
}
