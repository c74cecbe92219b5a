namespace IxdeZo.Data
{
    /// <summary>
    /// What another player's banner shows of a hero: its class (as text), name and level.
    /// </summary>
    public class HeroBaseData
    {
        public string HeroType;

        public string UserHeroName;

        public int UserHeroLevel;
    }
}
