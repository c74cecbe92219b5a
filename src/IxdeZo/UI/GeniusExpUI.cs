/*
 * Fills a genius experience bar and its label from a GeniusInfo and the current hero's fragment
 * count for that genius. Awake finds the sprite and label, so SetGeniusInfo must be called after
 * the object has awoken. Each call redraws from the new info.
 */
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;

namespace IxdeZo.UI
{
    public class GeniusExpUI : MonoBehaviour
    {
        UISprite curExp;
        UILabel detail;
        GeniusInfo thisGeniusInfo;
        void Awake()
        {
            LoadContent();
        }
        void LoadContent()
        {
            curExp = MMUIHelper.FindDeepChild<UISprite>(gameObject, "curExp");
            detail = MMUIHelper.FindDeepChild<UILabel>(gameObject, "detail");
           
        }

        public void SetGeniusInfo(GeniusInfo gInfo)
        {
            thisGeniusInfo = gInfo;
            RefreshUI();
        }
		void RefreshUI()
		{
          
			// There are three states. Max level shows a full bar and a localized message. When a
			// level-up is available, the bar is full and the label shows owned/needed. Otherwise
			// the fill is owned divided by needed: 30 of 120 fragments gives 0.25.
			if (thisGeniusInfo.ReachMaxLevel)
			{
			    curExp.spriteName = "tianfu_3_2";
                curExp.fillAmount = 1;
                detail.text = Localization.Get("reachMaxLevel");
			}
			else if (thisGeniusInfo.IsLevelUpAvailable)
			{
                curExp.spriteName = "tianfu_3_2";
                curExp.fillAmount = 1;
                detail.text = MMUIHelper.BuildString(User.Me.CurHero.GeniusFragList[thisGeniusInfo.Id],
                                                               "/",
                                                          thisGeniusInfo.unlockNextLevelHonour);
            }
			else
			{
                curExp.spriteName = "tianfu_3_3";
                // Multiplying by 1.0f before dividing makes this float division; two ints alone
                // would give 0 for any partial amount.
                curExp.fillAmount = (int)User.Me.CurHero.GeniusFragList[thisGeniusInfo.Id] * 1.0f / (int)thisGeniusInfo.unlockNextLevelHonour;
                detail.text = MMUIHelper.BuildString(User.Me.CurHero.GeniusFragList[thisGeniusInfo.Id],
													                                           "/",
                                                                    thisGeniusInfo.unlockNextLevelHonour);
			}


		}



    }
}
