/*
 * Popup for creating or levelling up one genius. OnWindowOpen takes a GeniusInfo from the hash.
 * RefreshUI draws the title, description, icon, frame, experience bar and one tip row per source,
 * and RefreshNewLogic shows the haveNew marker when a level-up is available. The generate button
 * appears only when a level-up is available. Pressing it either gives the hero a copy of a locked
 * genius or levels up an unlocked one, then redraws the popup and its marker.
 */
using UnityEngine;
using System.Collections;
using FensaVel.UI;

using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class GeniusGeneratePopupUI : MMUIBaseWindow
    {
        UILabel label_title;
        GameObject btn_close;

        UISprite geniusIcon;
        UISprite contentBg;
		UISprite genius_background;
        GameObject btn_generate;
        UILabel des;
        UISprite curExp;
        UILabel detail;

        UILabel label_Generate;

        Transform tipsPanel;
       
		/// <summary>
		/// Marker shown only while the current genius can level up. Only RefreshNewLogic updates
		/// it.
		/// </summary>
		GameObject haveNew;
        UISprite bg;
        public GameObject geniusTips;
        GeniusInfo thisGeniusInfo;

        void RefreshNewLogic()
        {
			haveNew.SetActive(false);
            //是否可升级
			if (thisGeniusInfo.IsLevelUpAvailable)
			{
				haveNew.SetActive(true);
			}
		}
        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_generate).onClick = GenerateLevelUp;
			UIEventListener.Get(btn_close).onClick = ClosePage;
        }

        public override void OnWindowOpen(System.Collections.Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            if (hash.ContainsKey("GeniusInfo"))
            {
                thisGeniusInfo = hash["GeniusInfo"] as GeniusInfo;
                RefreshUI();
                RefreshNewLogic();
            }
   
        }

        public override void OnWindowClose(System.Collections.Hashtable hash)
        {
            base.OnWindowClose(hash);
        }

		public void ClosePage(GameObject btn)
		{
			Singleton<MMUIManager>.Instance.CloseWindow("GeniusGeneratePopup");
		}


        public override void LoadContent()
        {
            base.LoadContent();
            label_title = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_title");
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;

            GameObject content_up = MMUIHelper.FindDeepChild(gameObject, "content_top").gameObject;

            geniusIcon = MMUIHelper.FindDeepChild<UISprite>(content_up, "genius");
            genius_background = MMUIHelper.FindDeepChild<UISprite>(content_up, "genius_background");
            btn_generate = MMUIHelper.FindDeepChild(content_up, "btn_generate").gameObject;

            des = MMUIHelper.FindDeepChild<UILabel>(content_up, "des");

            
            curExp = MMUIHelper.FindDeepChild<UISprite>(content_up, "curExp");
            detail = MMUIHelper.FindDeepChild<UILabel>(content_up, "detail");

            tipsPanel = MMUIHelper.FindDeepChild(gameObject, "tipsPanel");

            label_Generate = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_generate");
            haveNew = MMUIHelper.FindDeepChild(gameObject, "haveNew").gameObject;
            contentBg = MMUIHelper.FindDeepChild<UISprite>(gameObject, "contentBg");
           
            bg = MMUIHelper.FindDeepChild<UISprite>(gameObject, "bg");
        }

        /// <summary>
        /// Redraws for a new genius without touching haveNew; GenerateLevelUp calls RefreshNewLogic
        /// afterwards.
        /// </summary>
        public void SetGenius(GeniusInfo genius)
        {
            thisGeniusInfo = genius;
            RefreshUI();
        }

        

     

        public void RefreshUI()
        {
            MMUIHelper.DestroyAllChildren(tipsPanel);
            // A locked genius shows its name with no level. Its description comes from the GetCopy
            // result after AddCurrentLevelForShow, not from thisGeniusInfo.
            if (!thisGeniusInfo.IsUnlocked)
            {
                label_title.text = MMUIHelper.BuildString(thisGeniusInfo.Name);             

                GeniusInfo displayInfo = thisGeniusInfo.GetCopy();
                displayInfo.AddCurrentLevelForShow();
                des.text = displayInfo.GeniusDisplayDes;
            }
            else
            {
                label_title.text = MMUIHelper.BuildString(thisGeniusInfo.Name, "  ",
                                                                 thisGeniusInfo.CurrentLevel,
                                                                 Localization.Get("lv"));
          

                des.text = thisGeniusInfo.GeniusDisplayDes;
            }

            geniusIcon.spriteName = GeniusUIUtil.GetGeniusIconSprite( thisGeniusInfo);
            genius_background.spriteName = GeniusUIUtil.GetGeniusFrameSprite( thisGeniusInfo);
            RefreshExpUI();
            // Rows are spaced 80 units apart starting at y = 50, and both backgrounds grow per
            // source. With 3 sources, rows sit at 50, -30 and -110, bg is 230 + 276 = 506 and
            // contentBg is 3 × 88 + 35 = 299.
            for (int i = 0; i < thisGeniusInfo.SourceList.Count; i++)
            {
                GameObject geniusTip = GameObject.Instantiate(geniusTips) as GameObject;
                RewardHelper.AddPrefab(tipsPanel, geniusTip, Vector3.one, new Vector3(0, 50- 80 * i, 0));
                geniusTip.GetComponent<GeniusTipsItemUI>().SetThisGeniusSource(thisGeniusInfo, thisGeniusInfo.SourceList[i]);
            }
            bg.height = 230 + 92 * thisGeniusInfo.SourceList.Count;
            contentBg.height = thisGeniusInfo.SourceList.Count * 88+35;
        }


        /// <summary>
        /// Uses the same three states as GeniusExpUI with this popup's sprites, and also sets the
        /// generate button. The button is hidden at max level or without enough fragments. It is
        /// shown when a level-up is available, labelled with the "create" text for a locked genius
        /// and the "lvlup" text otherwise.
        /// </summary>
        void RefreshExpUI()
        {
            
            if (thisGeniusInfo.ReachMaxLevel)
			{
                curExp.spriteName = "tianfutujian_tiao_3";
                curExp.fillAmount = 1;
                detail.text = Localization.Get("reachMaxLevel");
                btn_generate.gameObject.SetActive(false);
			}
            else if (thisGeniusInfo.IsLevelUpAvailable)
			{
				curExp.spriteName = "tianfutujian_tiao_3";
                curExp.fillAmount = 1;
                detail.text = MMUIHelper.BuildString(User.Me.CurHero.GeniusFragList[thisGeniusInfo.Id],

                                                   "/",

                                                   thisGeniusInfo.unlockNextLevelHonour);
                btn_generate.gameObject.SetActive(true);
                label_Generate.text = thisGeniusInfo.IsUnlocked ? Localization.Get("lvlup") : Localization.Get("create");
			}
            else
			{
                curExp.spriteName = "tianfutujian_tiao_2";
                // Float division through 1.0f: 45 owned of 90 needed fills half the bar.
                curExp.fillAmount = (int)User.Me.CurHero.GeniusFragList[thisGeniusInfo.Id] * 1.0f / (int)thisGeniusInfo.unlockNextLevelHonour;
                detail.text = MMUIHelper.BuildString(User.Me.CurHero.GeniusFragList[thisGeniusInfo.Id],

                                                   "/",

                                                   thisGeniusInfo.unlockNextLevelHonour);
                btn_generate.gameObject.SetActive(false);
			}


        }

        /// <summary>
        /// For a locked genius, the hero gains the GetCopy result and SetGenius switches the popup
        /// to that object. For an unlocked genius, LevelUp runs on thisGeniusInfo before the
        /// redraw.
        /// </summary>
        void GenerateLevelUp(GameObject btn)
        {
            if (!thisGeniusInfo.IsUnlocked)
            {
                GeniusInfo theGenius = thisGeniusInfo.GetCopy();
                User.Me.CurHero.GainNewGenius(theGenius);
                SetGenius(theGenius);
            }
            else
            {
                thisGeniusInfo.LevelUp();
                RefreshUI();

            }
            // Needed because neither SetGenius nor RefreshUI updates the haveNew marker.
            RefreshNewLogic();
        }
    }
}
