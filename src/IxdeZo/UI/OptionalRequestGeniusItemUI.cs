/*
 * Displays one genius as a selectable item: icon, frame, level text coloured by quality, name, and
 * the current hero's fragment progress toward the next level. InitItem fills all of these from
 * GeniusManager and User.Me.CurHero and records the ID. A click broadcasts that ID on the "Data"
 * message channel and shows the bg highlight, which BGFade hides again.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;
using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.UI
{
    public class OptionalRequestGeniusItemUI : MonoBehaviour
    {
        UISprite icon;
        UISprite iconLine;
        UILabel level;
        UILabel progressLabel;
        UISprite progress;
        GameObject bg;
        UILabel geniusName;

        /// <summary>
        /// ID bound by the last InitItem call and sent out on click.
        /// </summary>
        public int curGeniusID;

        void Awake()
        {
            LoadContent();

            UIEventListener.Get(gameObject).onClick = OnThisClicked;
        }

        void LoadContent()
        {
            icon = MMUIHelper.FindDeepChild(gameObject, "icon").gameObject.GetComponent<UISprite>();
            iconLine = MMUIHelper.FindDeepChild(gameObject, "iconL").gameObject.GetComponent<UISprite>();
            level = MMUIHelper.FindDeepChild(gameObject, "level").gameObject.GetComponent<UILabel>();
            progressLabel = MMUIHelper.FindDeepChild(gameObject, "explabel").gameObject.GetComponent<UILabel>();
            progress = MMUIHelper.FindDeepChild(gameObject, "fillbar").gameObject.GetComponent<UISprite>();
            bg = MMUIHelper.FindDeepChild(gameObject, "bg").gameObject;
            geniusName = MMUIHelper.FindDeepChild(gameObject, "geniusName").gameObject.GetComponent<UILabel>();

        }

        public void InitItem( int geniusID )
        {

            icon.spriteName = GeniusUIUtil.GetGeniusIconSprite(geniusID);
            iconLine.spriteName = GeniusUIUtil.GetGeniusFrameSprite(Singleton<GeniusManager>.Instance.GetGeniusInfoById(geniusID));

            // Each quality colour is an RGB triple out of 255, scaled to the 0 to 1 range.
            // Qualities not listed keep the label's current colour.
            switch (Singleton<GeniusManager>.Instance.GetGeniusInfoById(geniusID).QualityLevel)
            {
                case(HeroGeniusQualityType.Blue)://蓝色
                        level.color = new Color((float)26 / (float)255, (float)172 / (float)255, (float)255 / (float)255, 1);
                        break;
                case(HeroGeniusQualityType.Purple)://紫色
                        level.color = new Color((float)255 / (float)255, (float)40 / (float)255, (float)232 / (float)255, 1);
                        break;
                case(HeroGeniusQualityType.Golden)://金色
                        level.color = new Color((float)255 / (float)255, (float)204 / (float)255, (float)28 / (float)255, 1);
                        break;
            }

            // The level text comes from the hero's own entry for this genius. If the hero has no
            // such entry, the label keeps its old text.
            foreach (GeniusInfo theGen in User.Me.CurHero.GeniusList)
            {
                if( theGen.Id == geniusID )
                {
                     level.text = theGen.CurrentLevel.ToString() + "阶";
                }
            }

            // Progress is the fragment count for this ID, and the total is the amount needed for
            // the next level. For example, 30 of 120 fills the bar to 0.25 and reads "30/120".
            int progressValue = (int)User.Me.CurHero.GeniusFragList[geniusID];
            int totalValue = 0;

            foreach (GeniusInfo thegI in User.Me.CurHero.GeniusList)
            {
                if (thegI.Id == geniusID)
                {
                    totalValue = (int)thegI.unlockNextLevelHonour;
                }
            }

            geniusName.text = Singleton<GeniusManager>.Instance.GetGeniusInfoById(geniusID).GeniusName;
            progress.fillAmount = (float)progressValue /(float) totalValue;
            progressLabel.text = progressValue.ToString()+"/"+totalValue.ToString();

            // A full bar uses the first sprite; any progress below the total switches to the other
            // one.
            progress.spriteName = "5.8_tiao_4_2";

            if(progressValue<totalValue)
            {
                progress.spriteName = "5.8_tiao_4_3";
            }

            // The highlight starts hidden. A click turns it on, and BGFade clears it.
            bg.SetActive(false);
            curGeniusID = geniusID;
        }

        public void OnThisClicked(GameObject btn)
        {
            Singleton<MessageManager>.Instance.CastEvent("Data", 1, curGeniusID, "chooseOneRequestGenius");
            bg.SetActive(true);
        }

        public void BGFade()
        {
            bg.SetActive(false);
        }
    }
}
