using IxdeZo.Data;

namespace IxdeZo.UI
{
    /// <summary>
    /// Sprite names of the hero's head icon and head frame in the UI atlas.
    /// </summary>
    public static class HeroUIUtil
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
    }
}
