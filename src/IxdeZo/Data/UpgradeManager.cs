using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    /// <summary>
    /// The hero's upgrade (rank): each upgrade needs a hero level of ten per upgrade level.
    /// </summary>
    public class UpgradeManager : Singleton<UpgradeManager>
    {
        public const int MaxUpgradeLevel = 10;

        public ObscuredInt currentLevel;

        public bool IsMax
        {
            get { return this.currentLevel >= MaxUpgradeLevel; }
        }

        public int NeedHeroLevel
        {
            get { return ((int)this.currentLevel + 1) * 10; }
        }

        public bool IsUpgradeAvailable
        {
            get { return User.Me.CurHero != null && User.Me.CurHero.CurLevel >= this.NeedHeroLevel; }
        }

        [SingletonData("NewHeroData")]
        public override void InitNewHeroData()
        {
            this.currentLevel = 0;
        }
    }
}
