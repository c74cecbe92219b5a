using IxdeZo.Data;

namespace IxdeZo.UI
{
    /// <summary>
    /// Sprite names of the hero's head icon and head frame in the UI atlas.
    /// </summary>
    public class HeroUIUtil
    {
        public static string GetHeroHeadIconName(HeroType heroType)
        {
            return "head_" + heroType.ToString();
        }

        public static string GetHeroHeadIconName(HeroInfo hero)
        {
            return GetHeroHeadIconName(hero.HeroType);
        }

        public static string GetHeadFrameSpriteName(int frameId)
        {
            return "headframe_" + frameId;
        }

        /// <summary>
        /// The class's name; from the advance level on, the advanced class's nickname.
        /// </summary>
        public static string GetHeroTypeDes(HeroType heroType, int upgradeLevel)
        {
            if (upgradeLevel <= 0)
            {
                return GetHeroTypeDes(heroType);
            }
            return Localization.Get(heroType.ToString() + "_" + upgradeLevel);
        }

        public static string GetHeroTypeDes(HeroType heroType)
        {
            return Localization.Get(heroType.ToString());
        }

        /// <summary>
        /// Which classes a costume fits.
        /// </summary>
        public static string GetMatchTypeDes(MatchedHeroType matchedType)
        {
            return Localization.Get("match_" + matchedType.ToString());
        }
    }
}
