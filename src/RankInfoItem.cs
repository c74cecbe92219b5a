/*
 * Leaderboard row extending PlayerInfoItem with a rank display. Ranks 1 to 3 show a medal sprite,
 * and any other rank shows a number. A marker shows for UUIDs shorter than 7 characters. Awake
 * loads the widgets and, when the row has a UIButton, makes a click show that hero through
 * FriendsManager. RefreshUI runs the base refresh, then picks which rank field to show from the
 * key tag.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;
using IxdeZo.UI;
using FensaVel;

public class RankInfoItem : PlayerInfoItem {
    protected GameObject sprite_honour;
    private UILabel label_rank;
    private Transform sprite_npc;

    protected override void Awake()
    {
        // LoadContent is called directly, and the base widgets are still found because the
        // override calls base.LoadContent first.
        LoadContent();
        if (this.GetComponent<UIButton>() != null)
        {
            UIEventListener.Get(this.gameObject).onClick = (go) =>
            {
                // thisHeroInfo is read when the click happens, so it refers to whichever hero was
                // set most recently.
                FriendsManager.Instance.ShowSimpleInfo(thisHeroInfo.HeroUUID);
            };
        }
    }

    protected override void LoadContent()
    {
        base.LoadContent();
        sprite_honour = MMUIHelper.FindDeepChild(gameObject, "sprite_honour").gameObject;
        label_rank = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_rank");

        sprite_npc = MMUIHelper.FindDeepChild(gameObject, "sprite_npc");
    }

    public override void RefreshUI()
    {
        base.RefreshUI();
        int rank = 0;
        // The key is compared case-sensitively. Unknown tags such as "Pvp" or an empty string take
        // the default case, which uses CurrentPvpRank.
        switch (key) {
            case "Power":
                rank = thisHeroInfo.PowerRank;
                break;
            case "PVP":
                rank = thisHeroInfo.CurrentPvpRank;
                break;
            case "Stage":
                rank = thisHeroInfo.StageRank;
                break;
            case "Bonus":
                rank = thisHeroInfo.BonusRank;
                break;
            default:
                rank = thisHeroInfo.CurrentPvpRank;
                break;
        }
        label_rank.text = rank.ToString();


        if (sprite_npc != null)
        {
            sprite_npc.gameObject.SetActive(thisHeroInfo.HeroUUID.Length < 7);
        }

        // With key "Bonus" and a BonusRank of 2, the number is hidden and sprite_honour shows
        // "5.5_2_2". A rank of 0 or 4 shows the number instead.
        if (rank <= 3 && rank > 0)
        {
            label_rank.gameObject.SetActive(false);
            sprite_honour.gameObject.SetActive(true);
            sprite_honour.GetComponent<UISprite>().spriteName = "5.5_2_" + rank;
        }
        else
        {
            label_rank.gameObject.SetActive(true);
            sprite_honour.gameObject.SetActive(false);
        }
    }
}
