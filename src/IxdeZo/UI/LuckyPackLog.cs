namespace IxdeZo.UI
{
    /// <summary>
    /// One claim of a red pack: who got it and how many diamonds.
    /// </summary>
    public class LuckyPackLog
    {
        public string Name;

        public int DiamondNum;
    }
}
