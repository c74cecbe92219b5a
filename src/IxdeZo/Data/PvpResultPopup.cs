/*
 * Shows the outcome of a PVP match. OnInitialize wires the quit button found by LoadContent, so
 * LoadContent must already have run. OnWindowOpen reads two optional Hashtable entries:
 * "topRankData" fills the current-rank label, and "isWin" picks the title sprite and plays the
 * matching sound. Each entry is applied only when its key is present, so a missing key leaves that
 * widget as it was. Quit closes the window by its registered name "PvpResultPopup".
 */
using System.Collections;
using UnityEngine;
using FensaVel.UI;
using IxdeZo.UI;

namespace IxdeZo.Data
{
    /// <summary>
    /// 竞技胜负界面
    /// </summary>
    public class PvpResultPopup : MMUIBaseWindow
    {
        private UILabel label_currentRank;
        private GameObject btn_quit;
        private UISprite title;
        private Transform sound;
        private topRankData thisRankData;
        private bool isWin = false;

        public override void LoadContent()
        {
            label_currentRank = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_currentRank");
            btn_quit = MMUIHelper.FindDeepChild(gameObject, "btn_quit").gameObject;
            title = MMUIHelper.FindDeepChild<UISprite>(gameObject, "title");
            sound = MMUIHelper.FindDeepChild(gameObject, "sound");
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_quit).onClick = ClosePage;
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            if (hash.ContainsKey("topRankData"))
            {
                thisRankData = (topRankData)hash["topRankData"];
                label_currentRank.text = thisRankData.CurrentRank.ToString();
            }

            if (hash.ContainsKey("isWin"))
            {
                // The value is parsed from its ToString(), so either a bool or the text
                // "True"/"False" works; any other text makes bool.Parse throw a FormatException.
                isWin = bool.Parse(hash["isWin"].ToString());
                if (isWin) {
                    title.spriteName = "5.5_biaoti_2";
                    // The "sound" child must hold AudioSource children named "winS" and "loseS";
                    // the one for the result is played each time the window opens.
                    MMUIHelper.FindDeepChild<AudioSource>(sound.gameObject, "winS").Play();
                } else {
                    title.spriteName = "5.5_biaoti_3";
                    MMUIHelper.FindDeepChild<AudioSource>(sound.gameObject, "loseS").Play();
                }
            }
        }

        public void ClosePage(GameObject btn)
        {
            MMUIManager.Instance.CloseWindow("PvpResultPopup");
        }
    }
}
