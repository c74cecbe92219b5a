namespace IxdeZo.Data
{
    /// <summary>
    /// A slot's saved refine: the slot's name, its level and rank.
    /// </summary>
    [System.Serializable]
    public class RefineAttriSaveData
    {
        public string Position;
        public int CurrentLevel;
        public int CurrentRank;
    }
}
