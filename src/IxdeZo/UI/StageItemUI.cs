/*
 * One stage button on a map page. Awake finds its child objects. SetStageInfo stores the stage,
 * draws it and subscribes RefreshUI to BigMapWindowUI.SelectChangeEvent once; OnDestroy removes
 * the subscription. A redraw picks the cleared or uncleared sprite, shows the selection marker
 * and, on the hero's current max stage, shows the fight marker and the hero's Spine figure.
 * Clicking the stage sets the shared selection, which redraws every subscribed item, and opens the
 * stage popup. Clicking the hero plays a one-shot jump, after which it returns to idle.
 */
namespace IxdeZo.UI
{
    using FensaVel.UI;
    using UnityEngine;

    public class StageItemUI : MonoBehaviour
    {
        private GameObject selected;

        private GameObject stageSprite;

        private GameObject stageId;
        private UILabel label_sId;
        private Transform curParent;
        private GameObject fight;
        private GameObject hero1;
        private GameObject hero2;
        private GameObject hero3;
        private GameObject hero4;
        private GameObject click;
        [SerializeField]
        private Data.StageInfo thisStageInfo;

        /// <summary>
        /// SetStageInfo can be called many times on the same item; this flag keeps RefreshUI
        /// subscribed only once and tells OnDestroy whether to unsubscribe.
        /// </summary>
        private bool isEventExisted = false;
        private Data.StageChestInfo thisStageChestInfo;

        private void Awake()
        {
            this.LoadContent();
        }

        // Use this for initialization
        private void Start()
        {
            // Start runs after Awake, so the hero objects found in LoadContent already exist here.
            InitializeSpineEvent(hero1);
            this.InitializeSpineEvent(this.hero2);
            this.InitializeSpineEvent(this.hero3);
            this.InitializeSpineEvent(this.hero4);
            UIEventListener.Get(click).onClick = this.ClickHeroSpine;
        }
		void OnDestroy()
		{
			if (this.isEventExisted)
			{
				BigMapWindowUI.SelectChangeEvent -= this.RefreshUI;
				this.isEventExisted = false;
			}
		}
        /// <summary>
        /// Called through NGUI's OnClick message on this object. Setting CurSelectId raises
        /// SelectChangeEvent before the popup opens, so every stage item updates its selection
        /// marker.
        /// </summary>
        private void OnClick()
        {
            BigMapWindowUI.CurSelectId = this.thisStageInfo.ID;
            Singleton<FensaVel.UI.MMUIManager>.Instance.OpenWindow("StagePopup",
                MMUIHelper.Hash("StageInfo", this.thisStageInfo));
        }

        private void LoadContent()
        {
            this.selected = MMUIHelper.FindDeepChild(this.gameObject, "select").gameObject;
            this.stageId = MMUIHelper.FindDeepChild(this.gameObject, "stageIdBg").gameObject;
            this.label_sId = MMUIHelper.FindDeepChild<UILabel>(this.stageId, "label_sId");
            this.curParent = MMUIHelper.FindDeepChild(this.gameObject, "curParent");
            this.fight = this.curParent.transform.FindChild("fight").gameObject;
            this.hero1 = this.curParent.transform.FindChild("hero1").gameObject;
            this.hero2 = this.curParent.transform.FindChild("hero2").gameObject;
            this.hero3 = this.curParent.transform.FindChild("hero3").gameObject;
            this.hero4 = this.curParent.transform.FindChild("hero4").gameObject;
            this.click = this.curParent.transform.FindChild("click").gameObject;
            // The item itself carries the UISprite and UIButton whose sprites RefreshUI swaps.
            this.stageSprite = this.gameObject;
        }

        public void SetStageInfo(Data.StageInfo stage)
        {
            this.thisStageInfo = stage;

            this.RefreshUI();
            if (!this.isEventExisted)
            {
                BigMapWindowUI.SelectChangeEvent += this.RefreshUI;
                this.isEventExisted = true;
            }
        }

        private void RefreshUI()
        {
            this.stageId.SetActive(true);
            this.label_sId.text = this.thisStageInfo.Name;
            // Stages below CurMaxStage use sprite "_2_2", and the max stage and beyond use "_2_1".
            // Example: with CurMaxStage 15, stage 14 shows "_2_2" and stage 15 shows "_2_1". The
            // button's normalSprite is set as well, so the sprite stays the same after hover or
            // press.
            if (this.thisStageInfo.ID < (int)User.Me.CurHero.CurMaxStage)
            {
                this.stageSprite.GetComponent<UISprite>().spriteName = "chakanditu_2_2";
                this.stageSprite.GetComponent<UIButton>().normalSprite = "chakanditu_2_2";
            }
            else
            {
                this.stageSprite.GetComponent<UISprite>().spriteName = "chakanditu_2_1";
                this.stageSprite.GetComponent<UIButton>().normalSprite = "chakanditu_2_1";
            }

            if (this.thisStageInfo.ID == BigMapWindowUI.CurSelectId)
            {
                this.selected.SetActive(true);
            }
            else
            {
                this.selected.SetActive(false);
            }

            this.RefreshCurMaxUI();
        }

        private void RefreshCurMaxUI()
        {
            // All four heroes are hidden first, so at most one is visible. A hero type outside
            // these four cases shows the fight marker without any hero.
            this.hero1.SetActive(false);
            this.hero2.SetActive(false);
            this.hero3.SetActive(false);
            this.hero4.SetActive(false);
            if (this.thisStageInfo.ID == (int)User.Me.CurHero.CurMaxStage)
            {
                this.fight.SetActive(true);
                switch (User.Me.CurHero.HeroType)
                {
                    case Data.HeroType.Knight:
                        this.hero1.SetActive(true);
                        break;
                    case Data.HeroType.Warrior:
                        this.hero2.SetActive(true);
                        break;
                    case Data.HeroType.Archer:
                        this.hero3.SetActive(true);
                        break;
                    case Data.HeroType.Mage:
                        this.hero4.SetActive(true);
                        break;
                }
            }
            else
            {
                this.fight.SetActive(false);
            }
        }

        private void ClickHeroSpine(GameObject button)
        {
            GameObject heroGo = null;
            // Picks the same hero object that RefreshCurMaxUI shows for the current hero type.
            switch (User.Me.CurHero.HeroType)
            {
                case Data.HeroType.Knight:
                    heroGo = this.hero1;
                    break;
                case Data.HeroType.Warrior:
                    heroGo = this.hero2;
                    break;
                case Data.HeroType.Archer:
                    heroGo = this.hero3;
                    break;
                case Data.HeroType.Mage:
                    heroGo = this.hero4;
                    break;
            }

            var skeleton = heroGo.GetComponent<SkeletonAnimation>();
            // The skeleton is reset and then "jump" plays once on track 1; the Complete handler
            // from Start then sets idle.
            skeleton.Reset();
            skeleton.state.SetAnimation(1, "jump", false);
        }

        private void InitializeSpineEvent(GameObject spine)
        {
            SkeletonAnimation animation = spine.GetComponent<SkeletonAnimation>();
            // Fires when any track finishes. Only the end of track 1, the jump, switches track 0
            // to a looping idle.
            animation.state.Complete += delegate(Spine.AnimationState state, int trackIndex, int loopCount)
            {
                if (trackIndex == 1)
                {
                    animation.state.SetAnimation(0, "idle", true);
                }
            };
        }
    }
}
