/*
 * List entry for one secret area. SetThisInfo stores the TeamSecretInfo, draws it and makes the
 * whole entry clickable. RefreshUI picks a background sprite from the area ID and, when the
 * current hero's level is too low, shows a lock with the opening level. Otherwise it shows a
 * reward hint that depends on whether the area has been fully passed. Layer progress and the hero
 * figure under the spine node appear only once at least one layer has been challenged.
 * ChooseSecret repeats the level check and rejects finished areas before handing the area to
 * SecretStageManager.
 */
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;
using XLua;

namespace IxdeZo.UI
{
    public class SecretChooseItemUI : MonoBehaviour
    {

        #region Field Definations

        private UILabel label_areaTitle;
        private GameObject lockItem;
        private UILabel label_openLevel;
        private GameObject tipsItem;
        private UISprite tipsIcon;
        private UILabel label_tips;
        private GameObject challengeLayer;
        private UILabel label_challengeLayer;
        private Transform spine;

        private TeamSecretInfo thisSecretInfo;


        #endregion

        #region Custom Functions

        #endregion Custom Functions

        void Awake()
        {
            // The lookups run in Awake so the references exist before SetThisInfo is called.
            LoadContent();
        }


        public void LoadContent()
        {
            label_areaTitle = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_areaTitle");
            lockItem = MMUIHelper.FindDeepChild(gameObject, "lockItem").gameObject;
            label_openLevel = MMUIHelper.FindDeepChild<UILabel>(lockItem, "label_openLevel");


            challengeLayer = MMUIHelper.FindDeepChild(gameObject, "challengeLayer").gameObject;
            label_challengeLayer = MMUIHelper.FindDeepChild<UILabel>(challengeLayer, "label_challengeLayer");
			spine = MMUIHelper.FindDeepChild(gameObject, "spine");

            tipsItem = MMUIHelper.FindDeepChild(gameObject, "tipsItem").gameObject;
            tipsIcon = MMUIHelper.FindDeepChild<UISprite>(tipsItem, "tipsIcon");
            label_tips = MMUIHelper.FindDeepChild<UILabel>(tipsItem, "label_tips");
        }

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

        public void SetThisInfo(TeamSecretInfo SecretInfo)
        {
            thisSecretInfo = SecretInfo;
            RefreshUI();
            UIEventListener.Get(gameObject).onClick = ChooseSecret;
        }

        public void RefreshUI()
        {
            
			// Example: an area with ID 3 uses the sprite "5.6_fuben_3".
			string resPath = "5.6_fuben_" + thisSecretInfo.ID.ToString();

			GetComponent<UISprite>().spriteName = resPath;

            label_areaTitle.text = thisSecretInfo.SecretTitle;

            // Locked means strictly below OpenLevel, so a hero exactly at OpenLevel is unlocked.
            // ChooseSecret applies the same rule.
            bool IsLock = (User.Me.CurHero.CurLevel < thisSecretInfo.OpenLevel);
            label_openLevel.text =string.Format("开放等级{0}级", thisSecretInfo.OpenLevel);
            lockItem.SetActive(IsLock);

            if (IsLock)
            {
                tipsItem.SetActive(false);
            }
            else
            {
                tipsItem.SetActive(true);
                if (thisSecretInfo.HasAllPass)
                {
                    tipsIcon.spriteName = "zhandou_6_4";
                    label_tips.text = "通关获得1级宝箱";
                }
                else
                {
                    tipsIcon.spriteName = "zhandou_6_3";
                    label_tips.text = "首通获得宠物蛋";
                }
            }

            // With no layer challenged, the progress row and the hero figure are hidden. The
            // figure is the spine child named "h" plus the hero type number, for example "h2" for
            // type 2.
            if (thisSecretInfo.CurrentLayer == 0)
            {
                challengeLayer.SetActive(false);
                MMUIHelper.FindDeepChild(spine.gameObject, "h" + ((int)User.Me.CurHero.HeroType).ToString()).gameObject.SetActive(false);
            }
            else
            {
                // Progress shows only for unlocked areas, using the same level test as the lock.
                challengeLayer.SetActive(User.Me.CurHero.CurLevel >= thisSecretInfo.OpenLevel);
                MMUIHelper.FindDeepChild(spine.gameObject, "h" + ((int)User.Me.CurHero.HeroType).ToString()).gameObject.SetActive(true);
            }

            

            // The bracketed codes are NGUI color markup around the current/total count, for
            // example 2/5.
            label_challengeLayer.text =string.Format("已挑战[3fcbff]{0}/{1}[-]层", @thisSecretInfo.CurrentLayer.ToString(), thisSecretInfo.TotalLayer.ToString());
        }


        public void ChooseSecret(GameObject btn)
        {
            if (User.Me.CurHero.CurLevel < thisSecretInfo.OpenLevel)
            {
                MessageHelper.ShowShortMessage(new string[] { "秘境尚未开放！" });
                return;
            }

            // A finished area cannot be chosen again, even though it is unlocked.
            if (thisSecretInfo.IsFinished)
            {
                MessageHelper.ShowShortMessage(new string[] { "秘境已通关！" });
                return;
            }


            SecretStageManager.Instance.ChooseSecret(thisSecretInfo);
        }

    }
}
