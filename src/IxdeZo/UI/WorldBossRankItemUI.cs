/*
 * Fills one row of a world-boss damage ranking from a WorldAttenderInfo record. Awake resolves the
 * row's child widgets by name once, and RefreshUI then writes the record's fields into them, so
 * RefreshUI can only run after Awake. The top three damage ranks are shown as a sprite and every
 * other rank as plain number text.
 */
using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo.UI
{
    public class WorldBossRankItemUI : MonoBehaviour
    {
        protected GameObject HeroName;
        protected UILabel label_damage;
        protected UISprite headIcon;
        protected UISprite headFrame;
        protected UISprite honorSprite;
        protected UILabel label_privilege;
        protected GameObject privilege;
        protected UILabel label_rank;
        protected UILabel label_power;
        protected UILabel label_guildName;

        /// <summary>
        /// LoadContent runs here so the widget fields are filled before any RefreshUI call reads
        /// them.
        /// </summary>
        protected virtual void Awake()
        {
            LoadContent();
        }

        /// <summary>
        /// Each widget is found by its child object name; HeroName and privilege are stored as
        /// GameObjects because only their activation and HeroNameUI component are used.
        /// </summary>
        protected virtual void LoadContent()
        {
            HeroName = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject, "HeroName").gameObject;
            label_damage = FensaVel.UI.MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_damage");
            headIcon = FensaVel.UI.MMUIHelper.FindDeepChild<UISprite>(gameObject, "headIcon");
            headFrame = FensaVel.UI.MMUIHelper.FindDeepChild<UISprite>(gameObject, "headFrame");
            label_privilege = FensaVel.UI.MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_privilege");
            privilege = FensaVel.UI.MMUIHelper.FindDeepChild(gameObject, "privilege").gameObject;
            honorSprite = FensaVel.UI.MMUIHelper.FindDeepChild<UISprite>(gameObject, "sprite_honour");
            label_rank = FensaVel.UI.MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_rank");
            label_guildName = FensaVel.UI.MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_guildName");
            label_power = FensaVel.UI.MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_power");
        }

        public virtual void RefreshUI(WorldAttenderInfo info)
        {
            label_damage.text = "伤害量: " + info.WorldBossDamage;
            HeroName.GetComponent<HeroNameUI>()
                .RefreshName(info.UserHeroName, info.RebornLevel, info.CardType, (int)info.CurLevel);
            headIcon.spriteName = HeroUIUtil.GetHeroHeadIconName(info.HeroType);
            headFrame.spriteName =
                HeroUIUtil.GetHeadFrameSpriteName(info.FrameID);
            label_privilege.text = "VIP" + info.Privilege;
            // The VIP text is written even for Privilege 0, but the badge holding it is hidden
            // unless Privilege is above 0.
            privilege.SetActive(info.Privilege > 0);
            label_power.text = "战力: " + info.FightPower;
            label_guildName.text = info.guildName;
            // The sprite is shown by default and the rank label hidden; ranks 1 to 3 only swap the
            // sprite name, while any other value, including 0 or a negative rank, falls to the
            // else branch.
            label_rank.gameObject.SetActive(false);
            honorSprite.gameObject.SetActive(true);
            if (info.damageRank == 1)
                honorSprite.spriteName = "5.5_2_1";
            else if (info.damageRank == 2)
                honorSprite.spriteName = "5.5_2_2";
            else if (info.damageRank == 3)
                honorSprite.spriteName = "5.5_2_3";
            else
            {
                // Example: damageRank 7 shows the label "7" and hides the sprite.
                label_rank.gameObject.SetActive(true);
                honorSprite.gameObject.SetActive(false);
                label_rank.text = info.damageRank.ToString();
            }
        }
    }
}
