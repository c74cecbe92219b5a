/*
 * Extends PlayerInfoItem for the player's own arena entry: it also finds a rank label, and after
 * the base refresh it writes the rank and replaces the base job text with a prefixed version.
 */
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;

namespace IxdeZo.UI
{
	public class MyPvpItem : PlayerInfoItem 
	{
		private UILabel label_rank;
		
		protected override void LoadContent()
		{
			base.LoadContent();			
			label_rank = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_rank");
		}
		
		public override void RefreshUI()
		{
			base.RefreshUI();
			
			label_rank.text = "排名： " + thisHeroInfo.CurrentPvpRank.ToString();
			label_heroType.text = MMUIHelper.BuildString("职业:  ", HeroUIUtil.GetHeroTypeDes(thisHeroInfo.HeroType, thisHeroInfo.TotalLevel));
		}
		
	}
}
