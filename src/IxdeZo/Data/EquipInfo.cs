namespace IxdeZo.Data
{
    /// <summary>
    /// A piece of equipment: its slot, whether the player has seen it, and its jewel sockets.
    /// </summary>
    public class EquipInfo : System.IComparable<EquipInfo>
    {
        public int ID;

        public string Name;

        public EquipPos EquipPosition;

        public EquipColor EquipColor;

        public bool IsNew;

        public bool IsEquiped;

        public int JewelNum;

        public int EmptyJewelSlot;

        /// <summary>
        /// True when a socket is free and the bag holds a jewel to put in it.
        /// </summary>
        public bool IsJewelAvailable
        {
            get { return this.EmptyJewelSlot > 0 && Singleton<JewelManager>.Instance.JewelsBag.Count > 0; }
        }

        public EquipInfo GetCopy()
        {
            return (EquipInfo)this.MemberwiseClone();
        }

        public int Level;

        public SLAttribute BaseAttribute = new SLAttribute();

        public FLAttribute ColorAttribute = new FLAttribute();

        /// <summary>
        /// The level shown to the player (the table's level).
        /// </summary>
        public int DisplayLevel
        {
            get { return this.Level; }
        }

        /// <summary>
        /// The equipment's score: what its attributes are worth.
        /// </summary>
        public int Point
        {
            get { return Singleton<EquipManager>.Instance.GetPoint(this); }
        }

        /// <summary>
        /// Every piece fits every class.
        /// </summary>
        public bool MatchCurHero
        {
            get { return true; }
        }

        /// <summary>
        /// What the tips show of the piece: its level and its base attributes.
        /// </summary>
        public string Description
        {
            get
            {
                System.Text.StringBuilder text = new System.Text.StringBuilder("Lv" + this.DisplayLevel);
                foreach (System.Collections.Generic.KeyValuePair<SLAttri, float> attri in this.BaseAttribute.GetNonEmptyAttriList())
                {
                    text.Append("  ").Append(Localization.Get(attri.Key.ToString())).Append(" +").Append(attri.Value.ToString("0"));
                }
                return text.ToString();
            }
        }

        /// <summary>
        /// Best first: the higher score (Point, as EquipPointComparer weighs pieces) comes first.
        /// </summary>
        public int CompareTo(EquipInfo other)
        {
            return other.Point.CompareTo(this.Point);
        }

        public EquipInfo()
        {
        }

        /// <summary>
        /// A piece another hero wears, from its saved form.
        /// </summary>
        public EquipInfo(EquipSaveData save, HeroInfo owner)
        {
            EquipInfo equip = save.ToEquip();
            if (equip == null)
            {
                this.ID = save.ID;
                this.IsEquiped = save.IsEquiped;
                return;
            }
            this.ID = equip.ID;
            this.Name = equip.Name;
            this.EquipPosition = equip.EquipPosition;
            this.EquipColor = equip.EquipColor;
            this.IsNew = equip.IsNew;
            this.IsEquiped = equip.IsEquiped;
            this.JewelNum = equip.JewelNum;
            this.EmptyJewelSlot = equip.EmptyJewelSlot;
            this.Level = equip.Level;
            this.BaseAttribute = equip.BaseAttribute;
            this.ColorAttribute = equip.ColorAttribute;
        }
    }
}
