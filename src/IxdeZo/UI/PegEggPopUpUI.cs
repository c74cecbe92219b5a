/*
 * Runs the popup that opens a pet egg or pet gift. It plays an appear animation, waits for a click
 * or a countdown, plays the open animation, lays out the rewards passed in, and closes itself four
 * seconds later. OnWindowOpen picks the egg or gift skeleton from "Type" and calls Reset. Spine
 * callbacks on track 0 enable the click area, and events on track 1 call ShowReward, while Update
 * drives both timers through IsShow and IsGet. On close it runs one queued SpineManager action
 * and, while more eggs or gifts remain, opens the next one.
 */
using IxdeZo.Data;
using IxdeZo.UI;
using FensaVel.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace IxdeZo.UI
{
    public class PegEggPopUpUI : MMUIBaseWindow
    {

        #region Component

        private Transform bg;
        
        private GameObject petEggSpine;
        private GameObject giftSpine;

        private GameObject particle;
        private GameObject click;

        private Transform rewardPanel;

        private GameObject light1;

        private GameObject label_tips;
        private GameObject label_petTips;

        #endregion

        #region Variable

        [SerializeField]
        private GameObject particlePrefab;

        /// <summary>
        /// GenerateReward chooses one of these prefabs per reward kind. Each prefab must carry an
        /// IRewardSet component, and a UIWidget where the orange glow is attached.
        /// </summary>
        [SerializeField]
        private GameObject itemPrefab;
        [SerializeField]
        private GameObject equipPrefab;
        [SerializeField]
        private GameObject commonPrefab;
        [SerializeField]
        private GameObject geniusPrefab;
        [SerializeField]
        private GameObject petPrefab;
        /// <summary>
        /// Placed behind gold equipment and whole-pet rewards, and switched on once that reward's
        /// slide-in finishes.
        /// </summary>
        [SerializeField]
        private GameObject OrangeEffect;
        /// <summary>
        /// ShowReward spawns this under bg, one sorting order above the open skeleton. The instance
        /// is kept in distEffect so that Reset can destroy it.
        /// </summary>
        [SerializeField]
        private GameObject yanwu;

        //奖励列表
        private List<CommonRewardData> RewardList;
        //奖励位置
        //五个位置
        [SerializeField]
        private Vector3[] FivePositions = new Vector3[5];
        //三个位置
        [SerializeField]
        private Vector3[] ThreePositions = new Vector3[3];
        //两个位置
        [SerializeField]
        private Vector3[] TwoPositions = new Vector3[3];
        //四个位置
        [SerializeField]
        private Vector3[] FourPositions = new Vector3[3];

        //生成的表现节点
        private List<GameObject> RewardItem = new List<GameObject>();

        private bool IsBoss;
        /// <summary>
        /// Set when the egg or gift is opened; while it is false, Update counts timeDelay toward
        /// the automatic opening.
        /// </summary>
        private bool IsShow;
        private float timeDelay;
        /// <summary>
        /// Set when rewards are shown; while it is true, Update counts closeDelay toward closing
        /// the window.
        /// </summary>
        private bool IsGet;
        private float closeDelay;
        private GameObject distEffect;

        //节点对应的动画
        private GameObject targetSpine = null;

        /// <summary>
        /// Kept from the last "Type" entry, and read in OnWindowClose to decide which queue to
        /// continue.
        /// </summary>
        private OpenType currentType;

        #endregion

        #region Unity Method

        public override void OnInitialize()
        {
            base.OnInitialize();

            UIEventListener.Get(click).onClick = OpenEgg;

            // Completion of track 0, where Reset plays "appear", reveals the click area, the light
            // and the tip label.
            petEggSpine.GetComponent<SkeletonAnimation>().state.Complete += (state, trackIndex, Loop) =>
            {
                if (trackIndex == 0)
                {
                    click.SetActive(true);
                    light1.gameObject.SetActive(true);
                    label_tips.SetActive(true);
                }
            };

            // Every event fired on track 1, where OpenEgg plays "open", calls ShowReward.
            petEggSpine.GetComponent<SkeletonAnimation>().state.Event += (state, trackIndex, e) =>
            {
                if (trackIndex == 1)
                {
                    ShowReward();
                }
            };

            // The gift skeleton gets the same two handlers, so both types follow one flow. The
            // handlers are attached once here and kept for the window's life.
            giftSpine.GetComponent<SkeletonAnimation>().state.Complete += (state, trackIndex, Loop) =>
            {
                if (trackIndex == 0)
                {
                    click.SetActive(true);
                    light1.gameObject.SetActive(true);
                    label_tips.SetActive(true);
                }
            };

            giftSpine.GetComponent<SkeletonAnimation>().state.Event += (state, trackIndex, e) =>
            {
                if (trackIndex == 1)
                {
                    ShowReward();
                }
            };
        }
      
        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);

            // Hides the pieces that the appear-complete handler reveals later.
            light1.gameObject.SetActive(false);

            petEggSpine.SetActive(false);
            giftSpine.SetActive(false);

            label_tips.SetActive(false);

            if (hash.Contains("RewardList"))
            {
                RewardList = hash["RewardList"] as List<CommonRewardData>;
            }

            // Reset uses targetSpine, so the first opening must supply "Type". Without it, later
            // openings reuse the previous choice.
            if (hash.Contains("Type"))
            {
                // Any value other than "PetEgg" selects the gift type.
                if(hash["Type"].ToString() == "PetEgg")
                {
                    currentType = OpenType.PetEgg;
                    targetSpine = petEggSpine;
                }
                else
                {
                    currentType = OpenType.PetGift;
                    targetSpine = giftSpine;

                }
            }


            // Reset runs last because it needs the targetSpine chosen above.
            Reset();
        }

        #endregion

        #region Method

        /// <summary>
        /// 找到组件
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();
            bg = MMUIHelper.FindDeepChild(this.gameObject, "bg");

            petEggSpine = MMUIHelper.FindDeepChild(this.gameObject, "eggSpine").gameObject;
            giftSpine = MMUIHelper.FindDeepChild(this.gameObject, "giftSpine").gameObject;

            click = MMUIHelper.FindDeepChild(this.gameObject, "clickArea").gameObject;
            rewardPanel = MMUIHelper.FindDeepChild(this.gameObject, "rewardPanel");
            light1 = MMUIHelper.FindDeepChild(this.gameObject, "light").gameObject;
            label_tips = MMUIHelper.FindDeepChild(this.gameObject, "label_tips").gameObject;
            label_petTips = MMUIHelper.FindDeepChild(this.gameObject, "label_petTips").gameObject;
        }

        private void ShowReward()
        {

            light1.SetActive(false);
            // Starts the four-second close count in Update.
            IsGet = true;
            ShowAllReward();
            GameObject effect = Instantiate(yanwu) as GameObject;
            effect.transform.parent = MMUIHelper.FindDeepChild(this.gameObject, "bg");
            effect.transform.localPosition = Vector3.zero;
            effect.transform.localScale = Vector3.one;
            // Draws the smoke one sorting order above the open skeleton's renderer.
            effect.GetComponentInChildren<Renderer>().sortingOrder = targetSpine.GetComponent<Renderer>().sortingOrder + 1;
            distEffect = (effect);

        }

        /// <summary>
        /// 展示奖励
        /// </summary>
        private void ShowAllReward()
        {
            // Removes reward objects from an earlier opening so they do not stack.
            MMUIHelper.DestroyAllChildren(rewardPanel);
            RewardItem.Clear();
            GameObject parent = rewardPanel.gameObject;
            parent.GetComponent<UIPanel>().sortingOrder = GetComponent<UIPanel>().sortingOrder + 2;
            Vector3[] position = new Vector3[RewardList.Count];

            // The layout is chosen by reward count, and any count not listed uses ThreePositions.
            // For example, a single reward goes to ThreePositions[0]. The array created just above
            // is always replaced.
            if (RewardList.Count == 5)
            {
                position = FivePositions;
            }
            else if (RewardList.Count == 4)
            {
                position = FourPositions;
            }
            else if (RewardList.Count == 3)
            {
                position = ThreePositions;
            }
            else if (RewardList.Count == 2)
            {
                position = TwoPositions;
            }
            else
            {
                position = ThreePositions;
            }
            for (int i = 0; i < RewardList.Count; i++)
            {
            
                // Each reward gets its own coroutine, delayed by its index.
                StartCoroutine(GenerateReward(RewardList[i], i, position));
            }

            // Space-close is enabled after 0.2 s × (count + 1); with 3 rewards that is 0.8 s.
            // Reset turns it off again.
            TimeHelper.StartDelayAction(new Action(delegate ()
            {
                WindowInfo.EnableSpaceClose = true;
            }), 0.2f * (RewardList.Count + 1));
        }

        public IEnumerator GenerateReward(CommonRewardData theReward, int i, Vector3[] position)
        {

            // Reward i waits 0.1 × i seconds, so four rewards start at 0, 0.1, 0.2 and 0.3 s.
            yield return new WaitForSeconds(0.1f * i);

            // Gold, Diamond, Honour and Melten share commonPrefab, and PetFrag and Pet share
            // petPrefab. Any other type creates nothing, but its slot in the position array stays
            // empty.
            switch (theReward.RewardType)
            {
                case CommonRewardType.Gold:
                    CreateShowItem(position, commonPrefab, rewardPanel, theReward, i);
                    break;
                case CommonRewardType.Diamond:
                    CreateShowItem(position, commonPrefab, rewardPanel, theReward, i);
                    break;
                case CommonRewardType.Honour:
                    CreateShowItem(position, commonPrefab, rewardPanel, theReward, i);
                    break;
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
                case CommonRewardType.PetFrag:
                    CreateShowItem(position, petPrefab, rewardPanel, theReward, i);
                    break;
                case CommonRewardType.Pet:
                    CreateShowItem(position, petPrefab, rewardPanel, theReward, i);
                    break;
            }
        }

        public void CreateShowItem(Vector3[] positions, GameObject prefab, Transform target, CommonRewardData reward, int i)
        {

            GameObject item = Instantiate(prefab) as GameObject;
            item.GetComponent<IRewardSet>().SetThisRewardInfo(reward);
            // Scale is set again after parenting, because assigning transform.parent keeps the
            // world scale and so changes localScale.
            item.transform.localScale = Vector3.one;
            item.transform.parent = target.transform;
            item.transform.localScale = Vector3.one;
            item.transform.localPosition = Vector3.zero;
            // A TweenPosition is added when the prefab lacks one, so every reward can slide.
            if (item.GetComponent<TweenPosition>() == null)
            {
                item.AddComponent<TweenPosition>();
            }

            // Only gold-colour equipment and whole pets, not pet fragments, get the glow.
            if ((reward.RewardType == CommonRewardType.Equip && reward.Equip.EquipColor == EquipColor.Gold) || reward.RewardType == CommonRewardType.Pet)
            {

                GameObject effect = Instantiate(OrangeEffect) as GameObject;
                effect.transform.parent = item.transform;
                effect.transform.localScale = Vector3.one;
                effect.transform.localPosition = Vector3.zero;

                effect.AddComponent<RenderQueueModifier>();
                // Ties the glow's render order to the item's widget with the BACK type.
                effect.GetComponent<RenderQueueModifier>().m_target = item.GetComponent<UIWidget>();
                effect.GetComponent<RenderQueueModifier>().m_type = RenderQueueModifier.RenderType.BACK;
                effect.SetActive(false);


                // The glow stays hidden until the slide-in finishes, then this callback shows it.
                EventDelegate ed = new EventDelegate(() =>
                {
                    effect.SetActive(true);
                });
                item.GetComponent<TweenPosition>().AddOnFinished(ed);
            }

            // The item slides from its local origin to positions[i] in 0.25 s.
            item.GetComponent<TweenPosition>().to = positions[i];
            item.GetComponent<TweenPosition>().duration = 0.25f;
            item.GetComponent<TweenPosition>().PlayForward();

            RewardItem.Add(item);
        }

        #endregion

        #region UI Event

        private void Update()
        {
            if (!IsShow && gameObject.activeSelf)
            {
                
                timeDelay += Time.deltaTime;
                // The label shows (int)(5 - timeDelay). For example, at 2.3 s it reads 2.
                label_tips.GetComponent<UILabel>().text = string.Format("{0}秒之后自动开启", ((int)(5 - timeDelay)).ToString());
                // OpenEgg sets IsShow, so the automatic opening fires only once per opening.
                if (timeDelay > 4)
                {
                    OpenEgg(gameObject);
                }
            }

            if (IsGet && gameObject.activeSelf)
            {
                closeDelay += Time.deltaTime;

                if (closeDelay > 4)
                {
                    CloseMyself();
                }

            }
        }

        private void Reset()
        {
            // Clearing both flags and timers restarts the countdown for each opening.
            IsShow = false;
            IsGet = false;
            timeDelay = 0;
            closeDelay = 0;

            targetSpine.SetActive(true);

            click.SetActive(false);

            // Destroys the smoke left from the previous opening.
            if (distEffect != null)
            {
                Destroy(distEffect);
            }

            // "appear" plays once on track 0, and its completion fires the handler set in
            // OnInitialize.
            targetSpine.GetComponent<SkeletonAnimation>().state.SetAnimation(0, "appear", false);
            label_tips.gameObject.SetActive(true);
            label_petTips.SetActive(false);

            // Space-close stays off until the delay started in ShowAllReward.
            WindowInfo.EnableSpaceClose = false;

            MMUIHelper.DestroyAllChildren(rewardPanel);
        }

        private void CloseMyself()
        {
            Singleton<MMUIManager>.Instance.CloseWindow("PetEggPopup");
        }

        public override void OnWindowClose(Hashtable hash)
        {
            base.OnWindowClose(hash);

            //小白引导的特殊需求
            if (Singleton<SpineManager>.Instance.OpenSpineQueue.Count > 0)
            {
                // Each close dequeues and runs only one queued action.
                Action open = Singleton<SpineManager>.Instance.OpenSpineQueue.Dequeue();
                open.Invoke();
            }

            //开始计算是否还有后续
            //如果是蛋
            if (currentType == OpenType.PetEgg)
            {
                // The next egg is opened as this window closes, so eggs keep opening one after
                // another while CurrentPetEggList is not empty.
                if (Singleton<PetDrawingManager>.Instance.CurrentPetEggList.Count > 0)
                {
                    //开启下一个
                    List<CommonRewardData> rewardTemp = Singleton<PetDrawingManager>.Instance.UsePetEgg();

                    RewardHelper.ShowPetChest(rewardTemp, "PetEgg");
                }
            }
            else if (currentType == OpenType.PetGift)
            {
                if (Singleton<PetDrawingManager>.Instance.CurrentPetGiftList.Count > 0)
                {
                    //开启下一个
                    List<CommonRewardData> rewardTemp = Singleton<PetDrawingManager>.Instance.UsePetGift();
                    RewardHelper.ShowPetChest(rewardTemp, "PetGift");
                }
            }
            

        }

        private void OpenEgg(GameObject button)
        {
            // Stops the countdown and clears its timer.
            IsShow = true;
            timeDelay = 0;

            if(currentType == OpenType.PetEgg)
            {
                // The pet tip appears only for eggs, 0.3 s after opening.
                TimeHelper.StartDelayAction(new Action(delegate ()
                {
                    label_petTips.SetActive(true);
                }), 0.3f);
            }

            label_tips.SetActive(false);
            // "open" plays on track 1, so the track-0 animation is not replaced, and its event
            // calls ShowReward.
            targetSpine.GetComponent<SkeletonAnimation>().state.SetAnimation(1, "open", false);
            // Hiding the click area keeps the egg from being opened twice.
            click.SetActive(false);
        }

        #endregion

    }
}
