/*
 * Looks up its child widgets once in Awake. RefreshItem then fills them from one ranking entry and
 * can be called again to reuse the row.
 */
using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// A guild's row in the guild boss damage ranking: rank (a medal for the first three), badge,
    /// name and the guild's total damage.
    /// </summary>
    public class GuildBossRankItemUI : MonoBehaviour
    {
        private UILabel label_rank;
        private UISprite honorSprite;
        private UISprite guildIcon;
        private UILabel label_guildName;
        private UILabel label_damage;

        void Awake()
        {
            label_rank = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_rank");
            honorSprite = MMUIHelper.FindDeepChild<UISprite>(gameObject, "sprite_honour");
            guildIcon = MMUIHelper.FindDeepChild<UISprite>(gameObject, "guildIcon");
            label_guildName = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_guildName");
            label_damage = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_damage");
        }

        public void RefreshItem(GuildBossGuildRankShowData data)
        {
            // The badge sprite is "5.8_tb_" followed by the guild's icon ID.
            guildIcon.spriteName = "5.8_tb_" + data.GuildIconID;
            label_guildName.text = data.GuildName;
            label_damage.text = "伤害量: " + data.TotalDamage;
            // Ranks 1 to 3 show the medal sprite "5.5_2_" plus the rank and hide the number, so
            // rank 2 uses "5.5_2_2". Any other rank, including 0 or a negative one, shows the
            // number as text.
            bool medal = data.Rank >= 1 && data.Rank <= 3;
            honorSprite.gameObject.SetActive(medal);
            label_rank.gameObject.SetActive(!medal);
            if (medal)
            {
                honorSprite.spriteName = "5.5_2_" + data.Rank;
            }
            else
            {
                label_rank.text = data.Rank.ToString();
            }
        }
    }
}
