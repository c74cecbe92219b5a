namespace IxdeZo.Data
{
    /// <summary>
    /// Which skill sits in which skill slot (slots count from 1).
    /// </summary>
    [System.Serializable]
    public class SkillSlotSaveData
    {
        public int SlotID;
        public int SkillID;
    }
}
