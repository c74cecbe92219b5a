using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// A monster of the monster table, at a level: a stage makes a copy and sets its level.
    /// </summary>
    public class MonsterInfo
    {
        public int ID;
        public string Name;
        public string ShowName;
        public string ModelName;
        public bool IsBoss;
        public int Level = 1;

        public MonsterInfo()
        {
        }

        public MonsterInfo(MonsterData data)
        {
            this.ID = data.ID;
            this.Name = data.Name;
            this.ShowName = data.Name;
            this.ModelName = data.ModelName;
            this.IsBoss = data.IsBoss;
            this.Title = string.IsNullOrEmpty(data.Title) ? "0" : data.Title;
            this.ShowModelName = string.IsNullOrEmpty(data.ShowModelName) ? "0" : data.ShowModelName;
            this.DamageType = data.DamageType == (int)global::DamageType.MagicDamage ? global::DamageType.MagicDamage : global::DamageType.PhysicalDamage;
            this.MSkill1_ID = data.MSkill1_ID;
            this.MSkill2_ID = data.MSkill2_ID;
            this.ExSkill_ID = data.ExSkill_ID;
            this.MaxHP = (float)data.MaxHP;
            this.Attack = (float)data.Attack;
            this.Armour = (float)data.Armour;
            this.GeniusIds = data.GeniusIds ?? new List<int>();
        }

        public MonsterInfo GetCopy()
        {
            return (MonsterInfo)this.MemberwiseClone();
        }

        public void SetLevel(int level)
        {
            this.Level = level;
        }

        /// <summary>
        /// The boss's title over its name; "0" when it has none.
        /// </summary>
        public string Title = "0";

        /// <summary>
        /// The showcase model's name; "0" when the battle model is shown instead.
        /// </summary>
        public string ShowModelName = "0";

        public global::DamageType DamageType = global::DamageType.PhysicalDamage;

        public int MSkill1_ID;
        public int MSkill2_ID;

        /// <summary>
        /// The monster's exclusive skill.
        /// </summary>
        public int ExSkill_ID;

        public float MaxHP;
        public float Attack;
        public float Armour;
        public List<int> GeniusIds = new List<int>();

        /// <summary>
        /// Its values at its level: the table's values grow by a quarter a level past the first,
        /// as the fight grows them; the attack is physical or magic by its damage type.
        /// </summary>
        public SLAttribute SLAttribute
        {
            get
            {
                float grow = 1f + 0.25f * (this.Level - 1);
                SLAttribute attri = new SLAttribute();
                attri.HP = this.MaxHP * grow;
                if (this.DamageType == global::DamageType.MagicDamage)
                    attri.MagAttack = this.Attack * grow;
                else
                    attri.PhyAttack = this.Attack * grow;
                attri.Armour = this.Armour * grow;
                return attri;
            }
        }

        /// <summary>
        /// Its talent slots in order: a slot whose talent is not in the talent table stays empty
        /// (null).
        /// </summary>
        public List<GeniusInfo> MonsterGeniusList
        {
            get
            {
                List<GeniusInfo> list = new List<GeniusInfo>();
                foreach (int id in this.GeniusIds)
                {
                    list.Add(Singleton<GeniusManager>.Instance.GetGeniusInfoById(id));
                }
                return list;
            }
        }
    }
}
