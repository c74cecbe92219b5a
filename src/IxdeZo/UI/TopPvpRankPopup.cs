/*
 * Popup for reaching a new best PVP rank. OnWindowOpen hides the rank-change line, stores
 * "topRankData" if it is given, plays "winS", then calls RefreshUI. RefreshUI shows the old best
 * rank and the reward diamonds. It also has ScrollNumber animate the current-rank label from
 * OldRank to CurrentRank with 0.8f. Invoke then calls ShowChangeLabel one second later to reveal
 * the rank delta.
 */
using System.Collections;
using UnityEngine;
using FensaVel.UI;
using IxdeZo.UI;

namespace IxdeZo.UI
{		
	public class TopPvpRankPopup : MMUIBaseWindow
	{
		private UILabel label_topRank;
        private UILabel label_currentRank;
        private GameObject label_change;
        private UILabel label_changeRank;
        private UILabel label_rewardDiamond;
        private GameObject btn_quit;
        private Transform sound;

        private Data.topRankData thisTopRankData;
        
		public override void OnInitialize()
		{
			base.OnInitialize();
            UIEventListener.Get(btn_quit).onClick = ClosePage;
		}
		public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
		{
			base.OnWindowOpen(hash, windowInfoData);
            // The label is hidden on every open so that it appears only once the delayed
            // ShowChangeLabel runs.
            label_change.gameObject.SetActive(false);
			if (hash.ContainsKey("topRankData"))
            {
                // If the key is absent, the previous data stays in place. RefreshUI reads it
                // without a check, so the data must have been supplied on this open or an earlier
                // one.
                thisTopRankData = (Data.topRankData) hash["topRankData"];
            }
            MMUIHelper.FindDeepChild<AudioSource>(sound.gameObject, "winS").Play(); 
			RefreshUI();
		}
		public override void LoadContent()
		{
            label_topRank = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_topRank");
            label_currentRank = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_currentRank");
            label_change = MMUIHelper.FindDeepChild(gameObject, "label_change").gameObject;
            label_changeRank = MMUIHelper.FindDeepChild<UILabel>(label_change, "label_changeRank");
            label_rewardDiamond = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_rewardDiamond");
            btn_quit = MMUIHelper.FindDeepChild(gameObject, "btn_quit").gameObject;
            sound  = MMUIHelper.FindDeepChild(gameObject, "sound");
		}
		public void ClosePage(GameObject btn)
		{
			MMUIManager.Instance.CloseWindow("TopPvpRankPopup");
		}

        public void ShowChangeLabel()
        {
            // A RankDelta of 12 gives the text "12 )".
            label_changeRank.text = thisTopRankData.RankDelta.ToString() + " )";
            label_change.gameObject.SetActive(true);
        }

		public void RefreshUI()
		{
            label_topRank.text = thisTopRankData.OldRank.ToString();
            label_currentRank.GetComponent<ScrollNumber>().ScrollTo(thisTopRankData.OldRank, thisTopRankData.CurrentRank,0.8f);
            label_rewardDiamond.text = thisTopRankData.RewardDiamond.ToString();
            // Invoke finds the method by its string name, so renaming ShowChangeLabel leaves this
            // call without a target. The 1.0 second delay comes after the 0.8f passed to ScrollTo.
            Invoke("ShowChangeLabel", 1.0f);
		}
	}
}
