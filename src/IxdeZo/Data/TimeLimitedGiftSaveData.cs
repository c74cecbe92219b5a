namespace IxdeZo.Data
{
    /// <summary>
    /// What is kept of a gift pack: how many times it was bought.
    /// </summary>
    public class TimeLimitedGiftSaveData
    {
        public int ID;

        public int CurrentPurchaseNum;
    }
}
