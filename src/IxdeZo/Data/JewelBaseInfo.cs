namespace IxdeZo.Data
{
    /// <summary>
    /// A jewel of the jewel table.
    /// </summary>
    public class JewelBaseInfo
    {
        public int Id;

        public string Name;

        public JewelType ThisJewelType;

        public JewelBaseInfo(JewelData data)
        {
            this.Id = data.ID;
            this.Name = data.Name;
            this.ThisJewelType = (JewelType)System.Enum.Parse(typeof(JewelType), data.JewelType);
        }
    }

    [System.Serializable]
    public class JewelData
    {
        public int ID;

        public string Name;

        public string JewelType;
    }
}
