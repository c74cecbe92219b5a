/*
 * Holds the combat attributes as floats and lets callers read, write, sum or filter them through
 * an SLAttri key. Add and GetNonEmptyAttriList loop over every enum value through GetAttri and
 * SetAttri, so each attribute is handled alike.
 */
using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// The second-level (combat) attributes.
    /// </summary>
    public class SLAttribute
    {
        public float HP;

        public float PhyAttack;

        public float MagAttack;

        public float Critical;

        public float Armour;

        public float MagicRes;

        public float Dodge;

        public float Hit;

        public float Tenacity;

        public float Arp;

        public float Mgp;

        public float AttackSpeed;

        public float GetAttri(SLAttri attri)
        {
            // Any key without its own case, AttackSpeed included, reads AttackSpeed.
            switch (attri)
            {
                case SLAttri.HP: return this.HP;
                case SLAttri.PhyAttack: return this.PhyAttack;
                case SLAttri.MagAttack: return this.MagAttack;
                case SLAttri.Critical: return this.Critical;
                case SLAttri.Armour: return this.Armour;
                case SLAttri.MagicRes: return this.MagicRes;
                case SLAttri.Dodge: return this.Dodge;
                case SLAttri.Hit: return this.Hit;
                case SLAttri.Tenacity: return this.Tenacity;
                case SLAttri.Arp: return this.Arp;
                case SLAttri.Mgp: return this.Mgp;
                default: return this.AttackSpeed;
            }
        }

        public void SetAttri(SLAttri attri, float value)
        {
            // Any key without its own case writes AttackSpeed.
            switch (attri)
            {
                case SLAttri.HP: this.HP = value; break;
                case SLAttri.PhyAttack: this.PhyAttack = value; break;
                case SLAttri.MagAttack: this.MagAttack = value; break;
                case SLAttri.Critical: this.Critical = value; break;
                case SLAttri.Armour: this.Armour = value; break;
                case SLAttri.MagicRes: this.MagicRes = value; break;
                case SLAttri.Dodge: this.Dodge = value; break;
                case SLAttri.Hit: this.Hit = value; break;
                case SLAttri.Tenacity: this.Tenacity = value; break;
                case SLAttri.Arp: this.Arp = value; break;
                case SLAttri.Mgp: this.Mgp = value; break;
                default: this.AttackSpeed = value; break;
            }
        }

        /// <summary>
        /// Changes this instance in place, adding other's value key by key; other must not be null.
        /// </summary>
        public void Add(SLAttribute other)
        {
            // Enum.GetValues returns the keys sorted by their underlying value.
            foreach (SLAttri attri in System.Enum.GetValues(typeof(SLAttri)))
            {
                this.SetAttri(attri, this.GetAttri(attri) + other.GetAttri(attri));
            }
        }

        /// <summary>
        /// The attributes that are not zero, in enum order.
        /// </summary>
        public Dictionary<SLAttri, float> GetNonEmptyAttriList()
        {
            Dictionary<SLAttri, float> list = new Dictionary<SLAttri, float>();
            foreach (SLAttri attri in System.Enum.GetValues(typeof(SLAttri)))
            {
                float value = this.GetAttri(attri);
                // Exact comparison, so negative values and tiny nonzero values are kept; for
                // example, HP 100 and Dodge 0 give a single HP entry.
                if (value != 0f)
                {
                    list[attri] = value;
                }
            }
            return list;
        }
    }
}
