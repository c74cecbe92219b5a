namespace IxdeZo.Data
{
    /// <summary>
    /// A reward as it is saved: its kind as text, the id of what it gives and how many.
    /// </summary>
    public class CommonRewardSaveData
    {
        public string RewardType;

        public int RewardID;

        public int Value;
    }
}
