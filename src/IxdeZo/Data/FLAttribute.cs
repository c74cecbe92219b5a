/*
 * Keeps six float attributes that can be read or written by field or by enum key through the
 * matching switch pair in GetAttriValue and SetAttriValue. Add, GetNonEmptyAttriList and the
 * scaling operator all loop over every enum value and go through that pair, so a new attribute
 * needs a field and a case in both switches.
 */
using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// The six first-level attributes (strength, agility, intelligence, spirit, stamina, luck).
    /// </summary>
    public class FLAttribute
    {
        public float Strength;

        public float Agility;

        public float Intelligence;

        public float Spirit;

        public float Stamina;

        public float Luck;

        public float GetAttriValue(FLAttri attri)
        {
            // Any value not named in a case, such as an int cast to FLAttri outside the enum,
            // reads Luck.
            switch (attri)
            {
                case FLAttri.Strength: return this.Strength;
                case FLAttri.Agility: return this.Agility;
                case FLAttri.Intelligence: return this.Intelligence;
                case FLAttri.Spirit: return this.Spirit;
                case FLAttri.Stamina: return this.Stamina;
                default: return this.Luck;
            }
        }

        /// <summary>
        /// As in GetAttriValue, an unnamed value writes to Luck.
        /// </summary>
        public void SetAttriValue(FLAttri attri, float value)
        {
            switch (attri)
            {
                case FLAttri.Strength: this.Strength = value; break;
                case FLAttri.Agility: this.Agility = value; break;
                case FLAttri.Intelligence: this.Intelligence = value; break;
                case FLAttri.Spirit: this.Spirit = value; break;
                case FLAttri.Stamina: this.Stamina = value; break;
                default: this.Luck = value; break;
            }
        }

        /// <summary>
        /// Sums into this instance in place and leaves other unchanged; Strength 2 plus 3 gives 5.
        /// </summary>
        public void Add(FLAttribute other)
        {
            foreach (FLAttri attri in System.Enum.GetValues(typeof(FLAttri)))
            {
                this.SetAttriValue(attri, this.GetAttriValue(attri) + other.GetAttriValue(attri));
            }
        }

        /// <summary>
        /// The attributes that are not zero, in enum order.
        /// </summary>
        public Dictionary<FLAttri, float> GetNonEmptyAttriList()
        {
            Dictionary<FLAttri, float> list = new Dictionary<FLAttri, float>();
            foreach (FLAttri attri in System.Enum.GetValues(typeof(FLAttri)))
            {
                float value = this.GetAttriValue(attri);
                // Only an exact zero is dropped, so negative values are kept.
                if (value != 0f)
                {
                    list[attri] = value;
                }
            }
            return list;
        }

        public FLAttribute GetCopy()
        {
            // All fields are floats, so the copy shares nothing with the source.
            return (FLAttribute)this.MemberwiseClone();
        }
    
        /// <summary>
        /// Every attribute scaled by the rate.
        /// </summary>
        public static FLAttribute operator *(FLAttribute attri, float rate)
        {
            // Builds a new instance and leaves the input unchanged; Strength 4 times 0.5 gives 2.
            FLAttribute outAttri = new FLAttribute();
            foreach (FLAttri key in System.Enum.GetValues(typeof(FLAttri)))
            {
                outAttri.SetAttriValue(key, attri.GetAttriValue(key) * rate);
            }
            return outAttri;
        }
}
}
