/*
 * Extends PlayerInfoItem for an arena opponent card. It adds a challenge button that starts a PVP
 * fight against the hero most recently set, a rank label, prefixed job text and an optional NPC
 * marker.
 */
using UnityEngine;
using IxdeZo.Data;
using IxdeZo.UI;
using FensaVel.UI;

public class OpponentInfoItem : PlayerInfoItem
{
	private GameObject btn_challenge;
	private UILabel label_rank;
	private Transform sprite_npc;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_challenge).onClick = (go) =>
		{
			Singleton<PvpManager>.Instance.StartPvp(thisHeroInfo);
		};
	}

	protected override void LoadContent()
	{
		base.LoadContent();
		btn_challenge = MMUIHelper.FindDeepChild(gameObject, "btn_challenge").gameObject;
		label_rank = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_rank");
		sprite_npc = MMUIHelper.FindDeepChild(gameObject, "sprite_npc");
	}

	public override void RefreshUI()
	{
		base.RefreshUI();
		
		label_rank.text = "排名： " + thisHeroInfo.CurrentPvpRank.ToString();
		label_heroType.text = MMUIHelper.BuildString("职业:  ", HeroUIUtil.GetHeroTypeDes(thisHeroInfo.HeroType, thisHeroInfo.TotalLevel));
        // sprite_npc is optional. When present, it is shown for heroes whose UUID is shorter than
        // 7 characters and hidden otherwise.
        if (sprite_npc != null)
        {
            sprite_npc.gameObject.SetActive(thisHeroInfo.HeroUUID.Length < 7);
        }
	}
}
