/*
 * Shows details for one genius. OnWindowOpen takes a GeniusInfo and a slot id from the hash, and
 * RefreshUI fills the title, icon, frame, description and experience bar, then adds one tip row
 * per source and resizes the backgrounds to fit. The change button closes this popup and opens
 * ChooseGeniusPopup for the same slot.
 */
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    public class GeniusDetailPopupUI : MMUIBaseWindow
    {

		UILabel label_title;
        UISprite geniusIcon;
        UISprite genius_background;
        UISprite contentBg;
        UISprite bg;
        UILabel des;
        GameObject btn_close;
        GameObject btn_change;
        GameObject exp;

        Transform tipsPanel;
        UILabel tips2_label;

        public GameObject geniusTips;

		GeniusInfo thisGeniusInfo;
        int slotId;
        /// <summary>
        /// Relies on LoadContent having already found btn_close and btn_change.
        /// </summary>
        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_close).onClick = ClosePage;
            UIEventListener.Get(btn_change).onClick = ChangeGenius;
        }

		public override void LoadContent ()
		{
			base.LoadContent ();                       
            
			label_title = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_title");
			btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;

            GameObject content_up = MMUIHelper.FindDeepChild(gameObject, "content_top").gameObject;
			
            geniusIcon = MMUIHelper.FindDeepChild<UISprite >(content_up,"genius");
			genius_background = MMUIHelper.FindDeepChild<UISprite>(content_up, "genius_background");
			btn_change = MMUIHelper.FindDeepChild(content_up, "btn_change").gameObject;



			exp = MMUIHelper.FindDeepChild(content_up, "exp").gameObject;
			des = MMUIHelper.FindDeepChild<UILabel>(content_up, "des");

            tipsPanel = MMUIHelper.FindDeepChild(gameObject, "tipsPanel");
            contentBg = MMUIHelper.FindDeepChild<UISprite>(gameObject, "contentBg");
            bg = MMUIHelper.FindDeepChild<UISprite >(gameObject, "bg");
          
		}

        public override void OnWindowOpen(System.Collections.Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);

            // Both keys are required; if either is missing, the popup keeps whatever it showed
            // last.
            if (hash.ContainsKey("GeniusInfo")&&hash.ContainsKey("SlotId"))
            {
                thisGeniusInfo = hash["GeniusInfo"] as IxdeZo.Data.GeniusInfo;
                slotId = (int)hash["SlotId"];
                RefreshUI();
            }
            
        }

		/// <summary>
		/// Destroys old tip rows first so repeated opens do not stack them. Rows sit 84 units apart
		/// starting at y = 44, and both backgrounds grow 75 units per source. With 2 sources, rows
		/// go at 44 and -40, bg is 325 + 150 = 475 and contentBg is 2 × 75 + 60 = 210.
		/// </summary>
		void RefreshUI ()
		{
            MMUIHelper.DestroyAllChildren(tipsPanel);
            label_title.text = MMUIHelper.BuildString(thisGeniusInfo.Name,"  ",
																 thisGeniusInfo.CurrentLevel,
                                      Localization.Get("lv"));
            geniusIcon.spriteName = GeniusUIUtil.GetGeniusIconSprite(thisGeniusInfo);
            genius_background.spriteName = GeniusUIUtil.GetGeniusFrameSprite(thisGeniusInfo);
			des.text = thisGeniusInfo.GeniusDisplayDes;
            // Hands the experience bar to the GeniusExpUI component on the exp child.
            exp.GetComponent<GeniusExpUI>().SetGeniusInfo(thisGeniusInfo);
          
            for (int i = 0; i < thisGeniusInfo.SourceList.Count; i++)
            {
                GameObject geniusTip = GameObject.Instantiate(geniusTips) as GameObject;
                RewardHelper.AddPrefab(tipsPanel, geniusTip, Vector3.one, new Vector3(0,  44-84 * i, 0));
                geniusTip.GetComponent<GeniusTipsItemUI>().SetThisGeniusSource(thisGeniusInfo,thisGeniusInfo.SourceList[i]);
            }
            bg.height = 325 + thisGeniusInfo.SourceList.Count * 75;
            contentBg.height = thisGeniusInfo.SourceList.Count*75 + 60;
        }

        void ClosePage(GameObject button)
        {
            Singleton<MMUIManager>.Instance.CloseWindow("GeniusDetailPopup");
        }

        void ChangeGenius(GameObject button)
        {
            Singleton<MMUIManager>.Instance.CloseWindow("GeniusDetailPopup");
            // Passes slotId on so the chooser knows which slot it is working on.
            Singleton<MMUIManager>.Instance.OpenWindow("ChooseGeniusPopup", MMUIHelper.Hash("SlotId", slotId));
        }

    }
}
