/*
 * Turns a table row of per-attribute growth rates into a suggested split of a hero's attribute
 * points. HeroAttriRecomData holds the serializable row. HeroRecomGrowInfo copies its six growth
 * rates, and GetRecomAttri hands points out round-robin in the fixed order Strength, Agility,
 * Intelligence, Spirit, Stamina, Luck until the pool runs out.
 */
using UnityEngine;

namespace IxdeZo.Data
{
    [System.Serializable]
    public class HeroAttriRecomData
    {
        public int ID;
        public string Name;
        public string HeroType;
        public float StrGrowth;
        public float AgiGrowth;
        public float IntGrowth;
        public float SpiGrowth;
        public float StaGrowth;
        public float LuckGrowth;
    }

    public class HeroRecomGrowInfo
    {

        /// <summary>
        /// 力量成长.
        /// </summary>
        public float StrGrowth;

        /// <summary>
        /// 敏捷成长.
        /// </summary>
        public float AgiGrowth;

        /// <summary>
        /// 智力成长.
        /// </summary>
        public float IntGrowth;

        /// <summary>
        /// 精神成长.
        /// </summary>
        public float SpiGrowth;

        /// <summary>
        /// 耐力成长.
        /// </summary>
        public float StaGrowth;

        /// <summary>
        /// 幸运成长.
        /// </summary>
        public float LuckGrowth;

        /// <summary>
        /// Only the six growth values are kept from data, which must not be null; ID, Name and
        /// HeroType are not copied.
        /// </summary>
        public HeroRecomGrowInfo(HeroAttriRecomData data)
        {
            StrGrowth = data.StrGrowth;
            AgiGrowth = data.AgiGrowth;
            IntGrowth = data.IntGrowth;
            StaGrowth = data.StaGrowth;
            SpiGrowth = data.SpiGrowth;
            LuckGrowth = data.LuckGrowth;
        }

        /// <summary>
        /// 根据属性点获取对应属性.
        /// </summary>
        /// <returns>The recom attri.</returns>
        /// <param name="num">属性点总数.</param>
        public FLAttribute GetRecomAttri(int num)
        {
            var attri = new FLAttribute();
            // The pool shrinks by the whole part of each growth while the attribute gains the full
            // float, so fractional rates hand out more than num in total.
            var currentNum = num;
            // If every growth truncates to 0 the pool never shrinks, so the loop stops after one
            // pass; num of zero or less returns an all-zero attribute.
            while (currentNum > 0)
            {
                // Example: num 10, Strength growth 2.5 and every other growth 1. Pass one leaves 3
                // points. Pass two gives Strength 2.5 (pool 1) and Agility 1 (pool 0), then
                // Intelligence overshoots to -1 and is trimmed back, giving Str 5, Agi 2, Int 1,
                // Spi 1, Sta 1, Luck 1.
                var passStart = currentNum;
                attri.Strength += StrGrowth;
                currentNum -= (int)StrGrowth;
                // On overshoot the negative remainder is taken back off the attribute that just
                // grew, so it gets exactly the points that were left: with 2 left and growth 3 it
                // gains 3, the pool drops to -1, and 1 is removed, for a net 2.
                if (currentNum < 0)
                {
                    attri.Strength += currentNum;
                    break;
                }

                attri.Agility += AgiGrowth;
                currentNum -= (int)AgiGrowth;
                if (currentNum < 0)
                {
                    attri.Agility += currentNum;
                    break;
                }

                attri.Intelligence += IntGrowth;
                currentNum -= (int)IntGrowth;
                if (currentNum < 0)
                {
                    attri.Intelligence += currentNum;
                    break;
                }

                attri.Spirit += SpiGrowth;
                currentNum -= (int)SpiGrowth;
                if (currentNum < 0)
                {
                    attri.Spirit += currentNum;
                    break;
                }

                attri.Stamina += StaGrowth;
                currentNum -= (int)StaGrowth;
                if (currentNum < 0)
                {
                    attri.Stamina += currentNum;
                    break;
                }

                attri.Luck += LuckGrowth;
                currentNum -= (int)LuckGrowth;
                if (currentNum < 0)
                {
                    attri.Luck += currentNum;
                    break;
                }

                if (currentNum == passStart)
                {
                    break;
                }
            }

            return attri;
        }
    }
}
