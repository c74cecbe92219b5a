/*
 * Static helpers that turn equipment and fashion data into NGUI sprite names, localized slot names
 * and colours, including NGUI colour markup for text. None of them keeps state between calls.
 */
using UnityEngine;
using System.Text;
using IxdeZo.Data;
using FensaVel.UI;

namespace IxdeZo.UI
{
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class EquipUIUtil
    {
        public static string GetEquipSpriteName(EquipInfo equip)
        {
            return equip.ID.ToString();
        }
        public static string GetFashionSpriteName(FashionInfo fashion)
        {
            string sex = string.Empty;

            // Picks a prefix from the hero type the fashion fits. Any other type leaves the prefix
            // empty.
            switch (fashion.MatchedType)
            {
                case MatchedHeroType.Knight:
                    sex = "h1_";
                    break;
                case MatchedHeroType.Warrior:
                    sex = "h2_";
                    break;
                case MatchedHeroType.Archer:
                    sex = "h3_";
                    break;
                case MatchedHeroType.Mage:
                    sex = "h4_";
                    break;
            }

            // The prefix, the numeric slot value, "_" and PosId are passed to BuildString in that
            // order.
            return MMUIHelper.BuildString(sex, (int)fashion.FaPosition, "_", fashion.PosId);
        }

        public static string GetFashionFrameName(FashionInfo fashion)
        {
            return "kuang_5";
        }

        public static string GetEquipFrameSpriteName(EquipInfo equip)
        {
            // The frame sprite follows the numeric colour value, so a colour with value 3 gives
            // "kuang_3".
            return "kuang_" + (int)(equip.EquipColor);
        }

        public static string GetEquipPosString(EquipInfo equip)
        {
            // The key uses the enum member's name, not its number, so renaming an enum member
            // changes the key that is looked up.
            return Localization.Get("pos_" + equip.EquipPosition.ToString());
        }

        public static string GetFashionPosString(FashionInfo fashion)
        {
            return Localization.Get("pos_" + fashion.FaPosition.ToString());
        }

        public static string GetColorString(EquipColor color)
        {
            return MMUIHelper.RGB2Hex(GetColorValue(color));
        }

        /// <summary>
        /// Wraps the text in NGUI colour markup: the hex colour in square brackets goes before it,
        /// and "[-]" goes after it to end the colour.
        /// </summary>
        public static string GetColoredString(Color color, string baseString)
        {

            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            sb.Append(MMUIHelper.RGB2Hex(color));
            sb.Append("]");
            sb.Append(baseString);
            sb.Append("[-]");
            return sb.ToString();

        }

        public static Color GetColorValue(EquipColor color)
        {
            // A colour not listed below returns this default, with every channel, alpha included,
            // at zero.
            Color c = new Color();

            switch (color)
            {
                case EquipColor.White:
                    // Channels are written as 0–255 values divided by 255f to reach Unity's 0–1
                    // range. The float literal keeps this from being integer division, which would
                    // give 0.
                    c = new Color(232 / 255f, 234 / 255f, 235 / 255f);
                    break;
                case EquipColor.Green:
                    c = new Color(86 / 255f, 255 / 255f, 53 / 255f);
                    break;
                case EquipColor.Blue:
                    c = new Color(26 / 255f, 172 / 255f, 255 / 255f);
                    break;
                case EquipColor.Purple:
                    c = new Color(255 / 255f, 40 / 255f, 232 / 255f);
                    break;
                case EquipColor.Gold:
                    c = new Color(255 / 255f, 204 / 255f, 28 / 255f);
                    break;
            }

            return c;
        }
    }
}
