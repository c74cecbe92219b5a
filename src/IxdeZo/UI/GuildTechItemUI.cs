/*
 * Drives one guild tech tile. Awake finds its child widgets and hooks its click. InitThisItem
 * styles the tile from a GuildTechItemData: frame by level band, icon by bonus type, lock overlay
 * when the level exceeds the guild level, and mask unless purchased. A click broadcasts the stored
 * data on the "Data" channel as "ChooseAnTech". ShineK and FadeK toggle the highlight frame.
 */
using UnityEngine;
using IxdeZo.Data;
using FensaVel;
using FensaVel.UI;

namespace IxdeZo.UI
{
    public class GuildTechItemUI : MonoBehaviour
    {
        /// <summary>
        /// Null until InitThisItem runs, so a click before that broadcasts null.
        /// </summary>
        public GuildTechItemData thisData;

        private GameObject Kline;
        private GameObject mask;
        private GameObject lockobj;
        private UILabel locklabel;
        private UILabel levellabel;
        private GameObject shineK;
        private void LoadContent()
        {
            this.shineK = MMUIHelper.FindDeepChild(this.gameObject, "shineK").gameObject;
            this.Kline = MMUIHelper.FindDeepChild(this.gameObject, "selectedK").gameObject;
            this.mask = MMUIHelper.FindDeepChild(this.gameObject, "mask").gameObject;
            this.lockobj = MMUIHelper.FindDeepChild(this.gameObject, "lock").gameObject;
            this.locklabel = MMUIHelper.FindDeepChild(this.gameObject, "locklabel").gameObject.GetComponent<UILabel>();
            this.levellabel = MMUIHelper.FindDeepChild(this.gameObject, "levellabel").gameObject.GetComponent<UILabel>();
        }

        /// <summary>
        /// Finds the children before hooking the click, so InitThisItem can use them whenever it
        /// runs after Awake.
        /// </summary>
        void Awake()
        {
            LoadContent();
            UIEventListener.Get(gameObject).onClick = OnThisItemClick;
        }

        public void InitThisItem(GuildTechItemData data)
        {

            // Levels 1–3 use kuang_2, 4–6 kuang_3, and 7 or higher kuang_4; for example, level 5
            // gives kuang_3.
            if (data.techLevel<4)
            {
                this.Kline.GetComponent<UISprite>().spriteName = "kuang_2";
            }
            else if (data.techLevel<7)
            {
                this.Kline.GetComponent<UISprite>().spriteName = "kuang_3";
            }
            else
            {
                this.Kline.GetComponent<UISprite>().spriteName = "kuang_4";
            }
            this.shineK.SetActive(false);

            // HP tiles use the "kj_1_" prefix and all other bonus types use "kj_2_", so HP level 5
            // gives "kj_1_5".
            if (data.bonusType == GuildTechBonusType.HP) {
                this.GetComponent<UISprite>().spriteName = "kj_1_" + data.techLevel.ToString();
            }
            else{
                this.GetComponent<UISprite>().spriteName = "kj_2_" + data.techLevel.ToString();
            }



            this.locklabel.text = "公会等级" + data.techLevel.ToString() + "开启";
            this.levellabel.text = "等级" + data.techLevel.ToString();

            // Unlocked is the default on every call; with tech level 5 and guild level 4, the
            // check below switches to the lock overlay.
            this.lockobj.SetActive(false);
            this.levellabel.gameObject.SetActive(true);

            //判断是否已经解锁
            if (data.techLevel > GuildDataManager.Instance.MyCurrentGuildStatus.BasicGuildData.GuildLevel)
            {
                this.lockobj.SetActive(true);
                this.levellabel.gameObject.SetActive(false);
            }


            // The mask is shown by default and hidden only for purchased techs.
            this.mask.SetActive(true);


            if (data.isPurchased)
            {
                mask.SetActive(false);
            }


            thisData = data;
        }

        /// <summary>
        /// Sends whatever data the last InitThisItem stored.
        /// </summary>
        void OnThisItemClick(GameObject btn)
        {
            MessageManager.Instance.CastEvent("Data", 1, thisData, "ChooseAnTech");
        }

        /// <summary>
        /// Only toggles the shine frame; InitThisItem always turns it off again.
        /// </summary>
        public void ShineK()
        {
            this.shineK.SetActive(true);
        }

        public void FadeK()
        {
            this.shineK.SetActive(false);
        }
    }
}
