/*
 * Shows the guild power ranking page. Awake resolves the child widgets once. RefreshUI hides the
 * loading label, shows the scroll list, fills it from the rank manager's guild list and then
 * updates the player's own guild row. ClosePanel reverses the visibility, bringing back the
 * loading label and hiding the list, but still refreshes the own-guild row. Each list entry is
 * wrapped as a GuildRankItemUI.GuildInfoData, and the LoopScrollView calls OnInitHeroData to bind
 * it to a row widget.
 */
using System.Collections.Generic;
using IxdeZo.Data;
using IxdeZo.UI;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.Data
{
    public class GuildRankPageUI : baseRankPage
    {
        /// <summary>
        /// Row for the player's own guild; RefreshMe toggles it against emptyRankItem so only one
        /// of the two is shown.
        /// </summary>
        private GameObject myRankItem;

        private LoopScrollView enemy_panel;

        private GameObject label_load;

        private GameObject emptyRankItem;

        /// <summary>
        /// Every other method uses these fields, so this must run before any refresh; Awake calls
        /// it for that reason.
        /// </summary>
        private void LoadContent()
        {
            this.myRankItem = MMUIHelper.FindDeepChild(base.gameObject, "myRankItem").gameObject;
            this.enemy_panel = MMUIHelper.FindDeepChild<LoopScrollView>(base.gameObject, "enemy_panel");
            this.label_load = MMUIHelper.FindDeepChild(base.gameObject, "label_load").gameObject;
            this.emptyRankItem = MMUIHelper.FindDeepChild(base.gameObject, "emptyRankItem").gameObject;
        }

        private void Awake()
        {
            this.LoadContent();
        }

        public override void ClosePanel()
        {
            this.label_load.SetActive(true);
            this.enemy_panel.gameObject.SetActive(false);
            this.RefreshMe();
        }

        public override void RefreshUI()
        {
            this.label_load.SetActive(false);
            this.enemy_panel.gameObject.SetActive(true);
            this.RefreshRank();
            this.RefreshMe();
        }

        public void RefreshMe()
        {
            // A missing guild object and a guild whose id is 0 are both treated as having no
            // guild, so the empty placeholder is shown instead of the player's row.
            if (Singleton<EDTotalRankManager>.Instance.MyGuild == null)
            {
                this.myRankItem.SetActive(false);
                this.emptyRankItem.SetActive(true);
            }
            else if (Singleton<EDTotalRankManager>.Instance.MyGuild.GuildId == 0)
            {
                this.myRankItem.SetActive(false);
                this.emptyRankItem.SetActive(true);
            }
            else
            {
                this.myRankItem.SetActive(true);
                this.emptyRankItem.SetActive(false);
                this.myRankItem.GetComponent<GuildRankItemUI>().SetThisGuild(Singleton<EDTotalRankManager>.Instance.MyGuild);
            }
        }

        public void RefreshRank()
        {
            List<LoopItemData> list = new List<LoopItemData>();
            List<GuildTotalPowerInfo> guildTotalPowerRank = Singleton<EDTotalRankManager>.Instance.GuildTotalPowerRank;
            // Entries keep the manager's order, so list position is the displayed order; an empty
            // manager list is passed on as an empty list.
            for (int i = 0; i < guildTotalPowerRank.Count; i++)
            {
                list.Add(new GuildRankItemUI.GuildInfoData(guildTotalPowerRank[i]));
            }
            this.enemy_panel.CommonInitOrReset(list, new LoopScrollView.ItemInitDelegate(this.OnInitHeroData));
        }

        /// <summary>
        /// The scroll view calls this for each row it binds. Every item must be a GuildInfoData,
        /// because the 'as' cast gives null for any other type and the next dereference then fails.
        /// </summary>
        private void OnInitHeroData(LoopItemObject guildData, LoopItemData itemData)
        {
            GuildRankItemUI.GuildInfoData thisGuild = itemData as GuildRankItemUI.GuildInfoData;
            GuildRankItemUI component = guildData.widget.GetComponent<GuildRankItemUI>();
            component.SetThisGuild(thisGuild.ThisGuildInfo);
        }
    }
}
