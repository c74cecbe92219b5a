namespace IxdeZo.Data
{
    /// <summary>
    /// A saved relic: its id, level and which of its four bonuses are on.
    /// </summary>
    [System.Serializable]
    public class ArtifactSaveData
    {
        public int Id;
        public int Level;
        public bool IsActivateAttri1;
        public bool IsActivateAttri2;
        public bool IsActivateAttri3;
        public bool IsActivateAttri4;
    }
}
