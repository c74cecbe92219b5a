/*
 * Runs the stage-chest reward popup. When it opens with a chest info under "StageChest", it picks
 * the gold Spine chest for a boss chest and the silver one otherwise, then plays that chest's
 * "appear" animation on track 0. When that track completes, the click area, light and countdown
 * label become active. A click, or four seconds counted in Update, plays "open" on track 1. A
 * Spine event on track 1 calls ShowFrag, which consumes the chest through EDStageChestManager,
 * lays out the reward cards and starts a four-second auto-close. Closing the window hands off to
 * the next queued Spine action or the next pending stage chest.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;

namespace IxdeZo.UI
{
    public class GeniusChestPopupUI : MMUIBaseWindow
    {

        //控件
        Transform bg;
        GameObject goldChest;
        GameObject silverChest;

        GameObject particle;
        GameObject click;
        Transform rewardPanel;
        GameObject light1;
        GameObject label_tips;
        [SerializeField]
        GameObject particlePrefab = null;
        [SerializeField]
        GameObject itemPrefab = null;
        [SerializeField]
        GameObject equipPrefab = null;
        [SerializeField]
        GameObject commonPrefab = null;
        [SerializeField]
        GameObject geniusPrefab = null;
        [SerializeField]
        GameObject OrangeEffect = null;
        [SerializeField]
        GameObject yanwu = null;

        /// <summary>
        /// Target positions for the reward cards, set in the inspector and indexed by reward order.
        /// A list of exactly five rewards uses FivePositions; any other count uses ThreePositions.
        /// </summary>
        [SerializeField]
        Vector3[] FivePositions = new Vector3[5];
        [SerializeField]
        Vector3[] ThreePositions = new Vector3[3];
    
        //数据

        EDStageChestInfo thisChestInfo;
        List<CommonRewardData> RewardList;
        /// <summary>
        /// Read from the chest info on open. It picks the gold or silver chest and decides whether
        /// OpenChest spawns the particle effect.
        /// </summary>
        bool IsBoss = false;
        List<GameObject> RewardItem = new List<GameObject>();
        //当前窗口逻辑
        bool IsShow = false;
        float timeDelay = 0f;
        /// <summary>
        /// Set by ShowFrag when the rewards appear; it starts the closeDelay timer that closes the
        /// window from Update.
        /// </summary>
        bool IsGet = false;
        float closeDelay = 0f;
        /// <summary>
        /// The smoke effect from the last ShowFrag, kept so Reset can destroy it the next time the
        /// popup opens.
        /// </summary>
        GameObject distEffect;
        /// <summary>
        /// Whichever of goldChest or silverChest is in use for this opening. It must be set before
        /// Reset, which activates and animates it.
        /// </summary>
        GameObject chest;
        private void Update()
        {
            // While the chest is unopened, timeDelay grows and the label shows 5 minus the elapsed
            // seconds, truncated: at 1.3 s it reads 3. Past 4 s, OpenChest runs as if clicked, and
            // that sets IsShow and ends this branch.
            if (!IsShow && gameObject.activeSelf)
            {
                timeDelay += Time.deltaTime;
                label_tips.GetComponent<UILabel>().text = string.Format("{0}秒之后自动开启",((int)(5-timeDelay)).ToString());
                if (timeDelay > 4f)
                {
                    OpenChest(this.gameObject);
                }
            }

            // Once rewards are shown, the window asks to be closed after more than 4 s.
            if (IsGet && gameObject.activeSelf)
            {
                closeDelay += Time.deltaTime;
                if (closeDelay > 4f)
                {
                    Singleton<MMUIManager>.Instance.CloseWindow("GeniusChestPopup");
                }
            }

        }

        public override void LoadContent()
        {
            base.LoadContent();
            // Looks up children by name. OnInitialize and every later method depend on these
            // lookups having already run.
            bg = MMUIHelper.FindDeepChild(gameObject, "bg");
            goldChest = MMUIHelper.FindDeepChild(gameObject, "goldChestSpine").gameObject;
            silverChest = MMUIHelper.FindDeepChild(gameObject, "silverChestSpine").gameObject;
            click = MMUIHelper.FindDeepChild(gameObject, "clickArea").gameObject;
            rewardPanel = MMUIHelper.FindDeepChild(gameObject, "rewardPanel");
            light1 = MMUIHelper.FindDeepChild(gameObject, "light").gameObject;
            label_tips = MMUIHelper.FindDeepChild(gameObject, "label_tips").gameObject;
        }
        public override void OnInitialize()
        {
            base.OnInitialize();
            // Both chests get the same pair of Spine handlers. Completing track 0 (the "appear"
            // animation set by Reset) makes the chest clickable. Any event on track 1 (the "open"
            // animation set by OpenChest) calls ShowFrag, so the reward reveal is timed by events
            // inside the open animation, not by its end.
            UIEventListener.Get(click).onClick = OpenChest;
            goldChest.GetComponent<SkeletonAnimation>().state.Complete += delegate(Spine.AnimationState state, int trackIndex, int Loop)
            {
                if (trackIndex == 0)
                {
                    click.SetActive(true);

                    light1.gameObject.SetActive(true);
                    label_tips.SetActive(true);


                }
            };
            goldChest.GetComponent<SkeletonAnimation>().state.Event += delegate(Spine.AnimationState state, int trackIndex, Spine.Event e)
            {
                if (trackIndex == 1)
                {
                    ShowFrag();
                }
            };

            silverChest.GetComponent<SkeletonAnimation>().state.Complete += delegate(Spine.AnimationState state, int trackIndex, int loop)
            {
                if (trackIndex == 0)
                {
                    click.SetActive(true);

                    light1.gameObject.SetActive(true);
                    label_tips.SetActive(true);

                }
            };
            silverChest.GetComponent<SkeletonAnimation>().state.Event += delegate(Spine.AnimationState state, int trackIndex, Spine.Event e)
            {
                if (trackIndex == 1)
                {
                    ShowFrag();
                }
            };
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // Hides both chests and the light, so only the chest chosen below is brought back by
            // Reset.
            light1.gameObject.SetActive(false);
            
            goldChest.SetActive(false);
            silverChest.SetActive(false);
            label_tips.SetActive(false);
            if (hash.Contains("StageChest"))
            {
                thisChestInfo = hash["StageChest"] as EDStageChestInfo;
                RewardList = thisChestInfo.RewardList;
            }
            IsBoss = thisChestInfo.IsBoss;
            if (IsBoss)
                chest = goldChest;
            else
                chest = silverChest;
           
            
            // Must come after the chest is chosen, because Reset activates and animates chest.
            Reset();

        }

        /// <summary>
        /// Returns the reused window to its pre-open state. It clears both flags and timers,
        /// destroys the previous smoke effect and reward cards, keeps the click area off until the
        /// appear animation completes, and blocks space-to-close until ShowAllReward turns it back
        /// on.
        /// </summary>
        private void Reset()
        {
            IsShow = false;
            IsGet = false;
            timeDelay = 0f;
            closeDelay = 0f;

            chest.SetActive(true);
            click.SetActive(false);

            if (distEffect != null)
            {
                Destroy(distEffect);
            }
            chest.GetComponent<SkeletonAnimation>().state.SetAnimation(0, "appear", false);
                label_tips.gameObject.SetActive(true);
            WindowInfo.EnableSpaceClose = false;
            MMUIHelper.DestroyAllChildren(rewardPanel);
        }

        //展示奖励
        private void ShowFrag() 
        {
            // Marks this chest as used in the manager before anything is shown. IsGet then starts
            // the auto-close timer in Update.
            Singleton<EDStageChestManager>.Instance.UseStageChest(thisChestInfo);
            light1.SetActive(false);
            IsGet = true;
            ShowAllReward();
            //创建一个爆聚一下的特效需要卡片效果以上才行
            GameObject effect = GameObject.Instantiate(yanwu) as GameObject;
            effect.transform.parent = MMUIHelper.FindDeepChild(gameObject, "bg");
            effect.transform.localPosition = Vector3.zero;
            effect.transform.localScale = Vector3.one;
            // Sorted one above the chest's renderer so the smoke draws over the chest.
            effect.GetComponentInChildren<Renderer>().sortingOrder = chest.GetComponent<Renderer>().sortingOrder + 1;
            distEffect = effect;


        }

        /// <summary>
        /// Clears old cards and puts the reward panel two sorting orders above this window's panel
        /// so the cards draw on top. It then starts one GenerateReward coroutine per reward. With 5
        /// rewards, the cards start at 0, 0.1, 0.2, 0.3 and 0.4 s, and space-close is re-enabled
        /// after 0.2 × (5 + 1) = 1.2 s.
        /// </summary>
        private void ShowAllReward()
        {
            MMUIHelper.DestroyAllChildren(rewardPanel);
            RewardItem.Clear();
            rewardPanel.GetComponent<UIPanel>().sortingOrder = this.GetComponent<UIPanel>().sortingOrder+2;
           Vector3[] positions=new Vector3[RewardList.Count];
           if (RewardList.Count == 5)
               positions = FivePositions;
           else
               positions = ThreePositions;
            for (int i = 0; i < RewardList.Count; i++)
            {
               StartCoroutine(GenerateReward(RewardList[i],i,positions));
            }
            
                TimeHelper.StartDelayAction(() =>
                {
                    WindowInfo.EnableSpaceClose = true;
                }, 0.2f*(RewardList.Count+1));
        }

        void CloseMyself()
        {
            Singleton<MMUIManager>.Instance.CloseWindow("GeniusChestPopup");
        }
        /// <summary>
        /// Waits 0.1 s per index so the cards fly out one after another, then picks the prefab by
        /// reward type. The four currency types share commonPrefab, while equipment, genius
        /// fragments and items each have their own. Any other type creates no card.
        /// </summary>
        public IEnumerator GenerateReward(CommonRewardData theReward,int i, Vector3[] position)
        {
            yield return new   WaitForSeconds(0.1f*i);

            switch (theReward.RewardType)
            {
                case CommonRewardType.Gold:
                case CommonRewardType.Diamond:
                case CommonRewardType.Honour:
                case CommonRewardType.Melten:
                    CreateShowItem(position, commonPrefab, rewardPanel, theReward, i);
                    break;
                case CommonRewardType.Equip:
                    CreateShowItem(position, equipPrefab, rewardPanel, theReward, i);
                    break;
                case CommonRewardType.GeniusFrag:
                    CreateShowItem(position, geniusPrefab, rewardPanel, theReward, i);
                    break;
                case CommonRewardType.Item:
                    CreateShowItem(position, itemPrefab, rewardPanel, theReward, i);
                    break;
            }
        }

        /// <summary>
        /// Destroys the boss particle, then chains to the next popup. A queued Spine action from
        /// SpineManager takes priority; otherwise the first entry in the manager's pending chest
        /// list is shown through RewardHelper.
        /// </summary>
        public override void OnWindowClose(Hashtable hash)
        {
            base.OnWindowClose(hash);

            if (particle != null)
            {
                Destroy(particle);
            }
            if (Singleton<SpineManager>.Instance.OpenSpineQueue.Count > 0)
            {
                System.Action action = Singleton<SpineManager>.Instance.OpenSpineQueue.Dequeue();
                action.Invoke();
            }
            else
            {
                if (Singleton<EDStageChestManager>.Instance.CurrentStageChestInfo.Count > 0)
                {
                    EDStageChestInfo item = Singleton<EDStageChestManager>.Instance.CurrentStageChestInfo[0];
                    RewardHelper.ShowStageChest(item);
                }
            }

        }

        /// <summary>
        /// Builds one reward card at the local origin of target and tweens it to positions[i] over
        /// 0.25 s. The scale is set again after parenting because assigning transform.parent keeps
        /// the world scale, which changes the local scale.
        /// </summary>
        public void CreateShowItem(Vector3[] positions, GameObject prefab, Transform target, CommonRewardData reward, int i)
        {
            GameObject itemp = GameObject.Instantiate(prefab) as GameObject;
            itemp.GetComponent<IRewardSet>().SetThisRewardInfo(reward);
            itemp.transform.localScale = Vector3.one;
            itemp.transform.parent = target.transform;
            itemp.transform.localScale = Vector3.one;
            itemp.transform.localPosition = Vector3.zero;
            // Adds a TweenPosition when the prefab lacks one, since the movement below relies on
            // it.
            if (itemp.GetComponent<TweenPosition>() == null)
            {
                itemp.AddComponent<TweenPosition>();
            }

            // Gold-coloured equipment gets OrangeEffect as a child. RenderQueueModifier draws it
            // behind the card's widget, and it stays hidden until the card's tween finishes.
            if (reward.RewardType == CommonRewardType.Equip && reward.Equip.EquipColor == EquipColor.Gold)
            {
                GameObject effect = GameObject.Instantiate(OrangeEffect) as GameObject;
                effect.transform.parent = itemp.transform;
                effect.transform.localScale = Vector3.one;
                effect.transform.localPosition = Vector3.zero;
                effect.AddComponent<RenderQueueModifier>();
                effect.GetComponent<RenderQueueModifier>().m_target = itemp.GetComponent<UIWidget>();
                effect.GetComponent<RenderQueueModifier>().m_type = RenderQueueModifier.RenderType.BACK;
                effect.SetActive(false);
                EventDelegate triger = new EventDelegate(() => { effect.SetActive(true); });

                itemp.GetComponent<TweenPosition>().AddOnFinished(triger);
            }
             itemp.GetComponent<TweenPosition>().to = positions[i];
            
            itemp.GetComponent<TweenPosition>().duration = 0.25f;
            itemp.GetComponent<TweenPosition>().PlayForward();

            RewardItem.Add(itemp);

        }

        /// <summary>
        /// Shared by the click handler and the Update timeout. A boss chest also gets a particle
        /// effect under bg, scaled 640 on each axis and destroyed in OnWindowClose. Setting IsShow
        /// ends the countdown, and turning off the click area stops the chest from being clicked
        /// again.
        /// </summary>
        void OpenChest(GameObject button)
        {
            if (IsBoss)
            {
                particle = GameObject.Instantiate(particlePrefab) as GameObject;
                particle.transform.SetParent(bg);
                particle.transform.localScale = new Vector3(640, 640, 640);
                particle.transform.localPosition = Vector3.zero;
            }
            GetComponent<AudioSource>().Play();
            IsShow = true;
            timeDelay = 0f;
            label_tips.SetActive(false);
            
            // Track 1 is the track whose events OnInitialize wires to ShowFrag.
            chest.GetComponent<SkeletonAnimation>().state.SetAnimation(1, "open", false);
            click.SetActive(false);

        }

    }

}
