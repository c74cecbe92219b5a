/*
 * Static helpers that turn a jewel into NGUI sprite names. The icon name is the effect type's
 * integer value and the level joined by an underscore, e.g. effect 3 at level 5 gives "3_5".
 */
using UnityEngine;
using IxdeZo.Data;

namespace IxdeZo.UI
{
	public class JewelUIUtil
	{
		public static string GetJewelSpriteName(JewelBaseInfo jewel)
		{
			string name = string.Empty;
			if (jewel.ThisJewelType == JewelType.Common)
			{
				name = ((int)jewel.JewelEffectlType).ToString() + "_" + jewel.Level.ToString();

			}
			else
			{
				name = ((int)jewel.JewelEffectlType).ToString() + "_" + jewel.Level.ToString();

			}
			return name;
		}

		public static string GetJewelFrameName(JewelBaseInfo jewel)
		{
			string name = "kuang";
			if (jewel.ThisJewelType == JewelType.Common)
			{
				// Common jewels share a frame per two levels: levels 1–2 give "kuang_1", 3–4
				// "kuang_2", and 5 "kuang_3"; other types use their level directly.
				int temp = (jewel.Level - 1) / 2 + 1;
				name = name + "_" + temp.ToString();

			}
			else
			{
				name = name + "_" + jewel.Level.ToString();

			}
			return name;
		}

		/// <summary>
		/// Null gives slot sprite 0, and the six effect types give 1 to 6. A Super jewel gets 7
		/// whatever its effect, since that check comes last; an unlisted effect type returns an
		/// empty string.
		/// </summary>
		public static string GetJewelslotName(JewelBaseInfo jewel)
		{
			string spriteName = string.Empty;
			if (jewel == null)
			{
				spriteName = "6.1_slot_0";
			}
			else
			{
				if (jewel.JewelEffectlType == JewelEffectType.Strength)
				{
					spriteName = "6.1_slot_1";
				}
				if (jewel.JewelEffectlType == JewelEffectType.Agility)
				{
					spriteName = "6.1_slot_2";
				}
				if (jewel.JewelEffectlType == JewelEffectType.Intelligence)
				{
					spriteName = "6.1_slot_3";
				}
				if (jewel.JewelEffectlType == JewelEffectType.Spirit)
				{
					spriteName = "6.1_slot_4";
				}
				if (jewel.JewelEffectlType == JewelEffectType.Stamina)
				{
					spriteName = "6.1_slot_5";
				}
				if (jewel.JewelEffectlType == JewelEffectType.Luck)
				{
					spriteName = "6.1_slot_6";
				}
				if (jewel.ThisJewelType == JewelType.Super)
				{
					spriteName = "6.1_slot_7";
				}
			}
			return spriteName;
		}
	}
}
