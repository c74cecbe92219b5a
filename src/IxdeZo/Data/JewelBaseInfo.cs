using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// A jewel of the jewel table: a common jewel adds one first-level attribute, a super jewel
    /// (weapons only) carries a skill. Each level of a kind has the next Id.
    /// </summary>
    public class JewelBaseInfo
    {
        public int Id;

        public string Name;

        public JewelType ThisJewelType;

        public int Level;

        public JewelEffectType JewelEffectlType;

        /// <summary>
        /// The gold a merge of three of this jewel costs.
        /// </summary>
        public int Price;

        /// <summary>
        /// What a common jewel adds to its attribute.
        /// </summary>
        public float Value;

        public string Describe;

        public JewelBaseInfo(JewelData data)
        {
            this.Id = data.ID;
            this.Name = data.Name;
            this.ThisJewelType = (JewelType)System.Enum.Parse(typeof(JewelType), data.JewelType);
            this.Level = data.Level;
            if (!string.IsNullOrEmpty(data.EffectType))
            {
                this.JewelEffectlType = (JewelEffectType)System.Enum.Parse(typeof(JewelEffectType), data.EffectType);
            }
            this.Price = data.Price;
            this.Value = data.Value;
            this.Describe = data.Describe;
        }

        /// <summary>
        /// The attribute a common jewel adds (the effect types 1-6 follow FLAttri's order).
        /// </summary>
        public FLAttri Attri
        {
            get { return (FLAttri)((int)this.JewelEffectlType - 1); }
        }

        public string ShowDescribe
        {
            get
            {
                if (this.ThisJewelType == JewelType.Common)
                {
                    return AttributeUIUtil.GetFLAttriString(this.Attri) + " +" + this.Value;
                }
                return this.Describe;
            }
        }

        /// <summary>
        /// Adds this jewel to a role's list of set jewels.
        /// </summary>
        public void EquipJewel(List<JewelBaseInfo> jewelList)
        {
            jewelList.Add(this);
        }

        /// <summary>
        /// Higher levels first, then by id.
        /// </summary>
        public class JewelComparer : IComparer<JewelBaseInfo>
        {
            public int Compare(JewelBaseInfo x, JewelBaseInfo y)
            {
                if (x.Level != y.Level)
                {
                    return y.Level.CompareTo(x.Level);
                }
                return x.Id.CompareTo(y.Id);
            }
        }
    }

    /// <summary>
    /// A super jewel: its skill works in fight.
    /// </summary>
    public class SuperJewelInfo : JewelBaseInfo
    {
        public JewelSkillInfo ThisSkill;

        public SuperJewelInfo(JewelData data)
            : base(data)
        {
            this.ThisSkill = new JewelSkillInfo();
            this.ThisSkill.Id = data.ID;
            object effect;
            if (System.Enum.TryParse(typeof(RoleSkillEffect), data.EffectType, out effect))
            {
                this.ThisSkill.SkillEffect = (RoleSkillEffect)effect;
            }
            this.ThisSkill.SkillValue = data.Value;
        }

        public SuperJewelInfo GetCopy()
        {
            SuperJewelInfo copy = (SuperJewelInfo)this.MemberwiseClone();
            copy.ThisSkill = this.ThisSkill.GetCopy();
            return copy;
        }
    }

    [System.Serializable]
    public class JewelData
    {
        public int ID;

        public string Name;

        public string JewelType;

        public int Level;

        public string EffectType;

        public int Price;

        public float Value;

        public string Describe;
    }

    /// <summary>
    /// The jewels set in one equipment position: JewelIDs is a JSON object of socket to jewel id
    /// ("" for an empty socket).
    /// </summary>
    [System.Serializable]
    public class EquipJewelSaveData
    {
        public string EquipPos;

        public string JewelIDs;
    }
}
