namespace IxdeZo.Data
{
    /// <summary>
    /// A hero skill: unlocked with honour once the upgrade level allows it, then levelled up.
    /// </summary>
    public class SkillInfo : IxdeZo.DataInterface.ISkillData
    {
        public int Id;

        public string SkillName;

        public HeroType HeroType;

        public int CurrentLevel;

        public int MaxLevel;

        public int NeedUpgradeLevel;

        public int UnlockHonourNum;

        public int LevelUpHonourNum;

        public bool IsSelect;

        public SkillInfo(SkillData data)
        {
            this.Id = data.ID;
            this.SkillName = data.SkillName;
            this.HeroType = (HeroType)System.Enum.Parse(typeof(HeroType), data.HeroType);
            this.NeedUpgradeLevel = data.NeedUpgradeLevel;
            this.UnlockHonourNum = data.UnlockHonour;
            this.CurrentLevel = 1;
            this.MaxLevel = 10;
            this.LastSkillId = data.LastSkillId;
            this.SkillRank = data.SkillRank;
            this.skillData = data;
        }

        public bool IsOverHeroLevel
        {
            get { return this.CurrentLevel >= (int)User.Me.CurHero.CurLevel; }
        }

        public bool CanUnlock
        {
            get
            {
                return (int)Singleton<UpgradeManager>.Instance.currentLevel >= this.NeedUpgradeLevel
                    && User.Me.CurHero.CurrentHonour >= this.UnlockHonourNum;
            }
        }

        public bool CanLevelUp
        {
            get { return this.CurrentLevel < this.MaxLevel && User.Me.CurHero.CurrentHonour >= this.LevelUpHonourNum; }
        }

        public SkillInfo GetCopy()
        {
            return (SkillInfo)this.MemberwiseClone();
        }

        public int LastSkillId;

        public int SkillRank;

        private SkillData skillData;

        /// <summary>
        /// The description with the skill's value at its current level put in for #value#.
        /// </summary>
        public string SkillDesDisplay
        {
            get
            {
                float value = this.skillData.SkillBaseValue + (this.CurrentLevel - 1) * this.skillData.SkillDeltaValue;
                return (this.skillData.SkillDescribe ?? string.Empty).Replace("#value#", value.ToString("0%"));
            }
        }

        /// <summary>
        /// Spends the unlock honour and makes this copy the hero's at level 1. While the honour or
        /// the upgrade level falls short nothing is spent and the copy stays at level 0, which the
        /// hero does not take.
        /// </summary>
        public void Unlock()
        {
            if (!this.CanUnlock)
            {
                this.CurrentLevel = 0;
                MessageHelper.ShowShortMessage("解锁条件未达成");
                return;
            }
            User.Me.CurHero.CurrentHonour -= this.UnlockHonourNum;
            this.CurrentLevel = 1;
            Singleton<MessageManager>.Instance.CastEvent("Data", "CurrentHonourChange");
            MonoSingleton<ServerManager>.Instance.UserBehavior("解锁技能", "技能ID:" + this.Id);
        }

        /// <summary>
        /// Spends the honour the current level costs (CommonData.SkillLevelUpDic) and raises the
        /// level by one.
        /// </summary>
        public void LevelUp()
        {
            User.Me.CurHero.CurrentHonour -= Singleton<CommonData>.Instance.SkillLevelUpDic[this.CurrentLevel];
            this.CurrentLevel++;
            Singleton<MessageManager>.Instance.CastEvent("Data", "CurrentHonourChange");
            Singleton<MessageManager>.Instance.CastEvent("Data", "Skill_LevelUp");
            Singleton<SkillManager>.Instance.SaveHeroSkill(User.Me.CurHero);
            MonoSingleton<ServerManager>.Instance.UserBehavior("升级技能", "技能ID:" + this.Id + " 升级后等级:" + this.CurrentLevel);
        }
    
        /// <summary>
        /// Another hero's skill from its saved form: the table's row at the saved level.
        /// </summary>
        public SkillInfo(SkillSaveData save)
            : this(MonoSingleton<LocalData>.Instance.SkillDataList.Find(d => d.ID == save.ID))
        {
            this.CurrentLevel = save.CurrentLevel;
            this.IsSelect = save.IsSelect;
        }

        /// <summary>
        /// The skill as the fight reads it, at its current level.
        /// </summary>
        private RoleSkillBaseData FightData
        {
            get { return new RoleSkillBaseData(this.skillData, this.CurrentLevel); }
        }

        string IxdeZo.DataInterface.ISkillData.SkillName
        {
            get { return this.SkillName; }
        }

        SkillType IxdeZo.DataInterface.ISkillData.SkillType
        {
            get { return this.FightData.SkillType; }
        }

        RoleSkillEffect IxdeZo.DataInterface.ISkillData.SkillEffect
        {
            get { return this.FightData.SkillEffect; }
        }

        int IxdeZo.DataInterface.ISkillData.SkillID
        {
            get { return this.Id; }
        }

        float IxdeZo.DataInterface.ISkillData.SkillCD
        {
            get { return this.FightData.SkillCD; }
        }

        float IxdeZo.DataInterface.ISkillData.SkillLastTime
        {
            get { return this.FightData.SkillLastTime; }
        }

        float IxdeZo.DataInterface.ISkillData.SkillValue
        {
            get { return this.FightData.SkillValue; }
        }

        float IxdeZo.DataInterface.ISkillData.SkillFixDamage
        {
            get { return this.FightData.SkillFixDamage; }
        }
}
}
