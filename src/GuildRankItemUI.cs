/*
 * Draws one row of a guild ranking list. Awake finds the child widgets by name, so SetThisGuild
 * can only run after Awake. SetThisGuild copies the guild's name, power, level, member count and
 * rank into labels. RefreshUI then sets the icon and chooses between the numeric rank label and a
 * medal sprite. The nested GuildInfoData carries one GuildTotalPowerInfo as a LoopItemData entry.
 */
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;

public class GuildRankItemUI : MonoBehaviour
{
	public class GuildInfoData : LoopItemData
	{
		public GuildTotalPowerInfo ThisGuildInfo;

		public GuildInfoData(GuildTotalPowerInfo guild)
		{
			ThisGuildInfo = guild;
		}
	}

    protected GameObject sprite_honour;
	private UILabel label_rank;
	private UILabel label_guildMem;
	private UISprite guildIcon;
	private UILabel label_name;
	private UILabel label_level;
	private UILabel label_power;

	private GuildTotalPowerInfo thisGuild;

	protected void Awake()
	{
		LoadContent();
	}
	
	private void LoadContent()
	{
        sprite_honour = MMUIHelper.FindDeepChild(gameObject, "sprite_honour").gameObject;
        label_rank = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_rank");
        label_guildMem = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_guildMem");
        guildIcon = MMUIHelper.FindDeepChild<UISprite>(gameObject, "guildIcon");
        label_name = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_name");
        label_level = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_level");
        label_power = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_power");
	}

	public void SetThisGuild(GuildTotalPowerInfo guild)
	{
		thisGuild = guild;
		label_name.text = thisGuild.GuildName;
		label_power.text = "战力： " + thisGuild.Power.ToString();
		label_level.text = "Lv" + thisGuild.GuildLevel.ToString();
		label_guildMem.text = "成员： " + thisGuild.GuildMember;
		label_rank.text = thisGuild.Rank.ToString();

		RefreshUI();
	}

	private void RefreshUI()
	{
		// The sprite name is the fixed prefix followed by the guild's icon number, so icon 3 gives
		// "5.8_tb_3".
		guildIcon.spriteName = "5.8_tb_" + thisGuild.GuildIcon.ToString();

        // Ranks 1 to 3 show a medal sprite named by rank and hide the number, so rank 2 uses
        // "5.5_2_2". Rank 0, a negative rank or a rank above 3 shows the plain label instead.
        if (thisGuild.Rank <= 3 && thisGuild.Rank > 0)
        {
            label_rank.gameObject.SetActive(false);
            sprite_honour.gameObject.SetActive(true);

            sprite_honour.GetComponent<UISprite>().spriteName = "5.5_2_" + thisGuild.Rank.ToString();
        }
        else
        {
            label_rank.gameObject.SetActive(true);
            sprite_honour.gameObject.SetActive(false);
        }
	}
}
