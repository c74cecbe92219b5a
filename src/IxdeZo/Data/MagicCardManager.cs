/*
 * Keeps the player's unused magic cards as a first-in, first-out queue: AddMagicCard appends a
 * card, and UseNewMagicCard moves the front card into UsingMagicCard and opens the popup. Save
 * writes each queued card's ID and turn count as JSON under one fixed player-pref key and sends
 * the same list to ServerDataManager. Load rebuilds each card from that JSON, and building a card
 * re-reads its reward pool from LocalData.
 */
using System.Collections.Generic;
using FensaVel.UI;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    /// The magic cards the player holds, used one at a time in the magic card popup.
    /// </summary>
    public class MagicCardManager : Singleton<MagicCardManager>
    {
        public const string SaveKey = "MagicCardData";

        /// <summary>
        /// Example: after AddMagicCard(5) then AddMagicCard(7), the next UseNewMagicCard takes card
        /// 5.
        /// </summary>
        public List<MagicCardInfo> CurrentMagicCardList = new List<MagicCardInfo>();

        /// <summary>
        /// The card in use, until the popup closes.
        /// </summary>
        public MagicCardInfo UsingMagicCard;

        public void AddMagicCard(int id)
        {
            this.CurrentMagicCardList.Add(new MagicCardInfo(id));
            this.Save();
        }

        /// <summary>
        /// Takes the next card held and opens the popup with it.
        /// </summary>
        public void UseNewMagicCard()
        {
            if (this.CurrentMagicCardList.Count == 0)
            {
                return;
            }
            this.UsingMagicCard = this.CurrentMagicCardList[0];
            // The card is removed and the queue saved before the popup opens, so the saved data no
            // longer holds the card in use.
            this.CurrentMagicCardList.RemoveAt(0);
            this.Save();
            MMUIManager.Instance.OpenWindow("MagicCardPopup", MMUIHelper.Hash("magicCard", this.UsingMagicCard));
        }

        [SingletonData("NewHeroData")]
        public override void InitNewHeroData()
        {
            this.CurrentMagicCardList.Clear();
            this.UsingMagicCard = null;
        }

        public void Save()
        {
            List<MagicCardSaveData> list = new List<MagicCardSaveData>();
            foreach (MagicCardInfo card in this.CurrentMagicCardList)
            {
                list.Add(card.GetSaveData());
            }
            // SaveKey carries no hero prefix, unlike the keys LocalSaveDataManager builds.
            PlayerPrefsX.SetString(SaveKey, JsonMapper.ToJson(list));
            PlayerPrefsX.Save();
            Singleton<ServerDataManager>.Instance.SaveMagicCardData(list);
        }

        [SingletonData("LoadData")]
        public void Load()
        {
            // Clearing first makes Load replace the queue rather than add to it; with no saved
            // key, the queue stays empty.
            this.InitNewHeroData();
            if (!PlayerPrefsX.HasKey(SaveKey))
            {
                return;
            }
            foreach (MagicCardSaveData data in JsonMapper.ToObject<List<MagicCardSaveData>>(PlayerPrefsX.GetString(SaveKey)))
            {
                MagicCardInfo card = new MagicCardInfo(data.ID);
                card.OpenTimes = data.OpenTimes;
                this.CurrentMagicCardList.Add(card);
            }
        }
    }
}
