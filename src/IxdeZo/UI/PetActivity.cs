/*
 * Drives a pet-draw activity page and the rows of its score ranking. Awake finds the child
 * widgets, subscribes to "Data" messages and wires the two draw buttons. OnEnable hides the
 * ranking and requests fresh rank data. The page re-renders only when a getPetActivityRank or
 * PetActivityChest message arrives while it is active and the EDActivityPopup window is open. All
 * figures are read from PetActivityManager.Instance on each refresh, and each list is rebuilt by
 * feeding wrapped items to a LoopScrollView, which calls back to fill each row widget.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;
using IxdeZo.Data;
using System.Collections.Generic;
using FensaVel.UI;
using XLua;

namespace IxdeZo.UI
{
    [Hotfix(HotfixFlag.Stateless)]
    [LuaCallCSharp(GenFlag.No)]
    public class PetActivityPageUI : BaseSecondPage
    {
        /// <summary>
        /// Serialized in the inspector. Each helper's Id must be a key in AllPetChestInfo, because
        /// RefreshChest indexes the dictionary with it directly.
        /// </summary>
        [SerializeField] ActivityChestHelper[] chests;
        private UISprite rewardBg;
        private UISprite rankBg;
        LoopScrollView rewardScrollView;
        LoopScrollView rankScrollView;
        private GameObject myRankBg;
        private GameObject btn_tence;
        private GameObject btn_once;
        UILabel label_rank;
        UISprite fullFillSprite;
        UILabel label_score;
        GameObject diamond_pic;
        UILabel label_tencePrice;
        UILabel label_oncePrice;
        UITexture backTexture;
        /// <summary>
        /// Cached background texture. It is loaded the first time a positive activityVersion is
        /// seen and reused on every later refresh.
        /// </summary>
        Texture targetTexture;
        /// <summary>
        /// Stays 0 until AllActivityDic holds "btn_petActivity". While it is 0, RefreshUI skips the
        /// background and date-label setup.
        /// </summary>
        int activityVersion = 0;
        List<GameObject> RankRewardList = new List<GameObject>();
        public void Register(string type)
        {
            MessageManager.Instance.AddListener(EventHandler, type);
        }

        public void Obsolete()
        {

        }

        /// <summary>
        /// Both branches need the page active and the popup open, so messages that arrive while the
        /// popup is closed are dropped. The next OnEnable asks for the data again.
        /// </summary>
        public void EventHandler(string key, Hashtable hash)
        {
            if (gameObject.activeSelf && key == "getPetActivityRank" && MMUIManager.Instance.IsWindowOpen("EDActivityPopup"))
            {
                // OnEnable hid the ranking list, and it is shown again only here, once rank data
                // has arrived.
                rankScrollView.gameObject.SetActive(true);
                RefreshRank();
            }
            if (gameObject.activeSelf && key == "PetActivityChest" && MMUIManager.Instance.IsWindowOpen("EDActivityPopup"))
            {
                RefreshChest();
                RefreshUI();
            }
        }

        /// <summary>
        /// Unity runs Awake before OnEnable on the same component, so rankScrollView is already
        /// looked up when this hides it.
        /// </summary>
        void OnEnable()
        {
            rankScrollView.gameObject.SetActive(false);
            PetActivityManager.Instance.GetPetActivityRank();
        }

        public override void RefreshUI()
        {
            // Without this entry, activityVersion keeps whatever value it had from an earlier
            // refresh.
            if (EDActivityManager.Instance.AllActivityDic.ContainsKey("btn_petActivity"))
            {
                activityVersion = PetActivityManager.Instance.activityType;
            }
            if (activityVersion > 0)
            {
                // The texture name is built from the version, so version 2 loads
                // "NewResource\UITexture\4.6.1_a_2" from Resources.
                var targetUrl = "NewResource\\UITexture\\4.6.1_a_" + activityVersion;
                if (targetTexture == null)
                {
                    targetTexture = Resources.Load<Texture>(targetUrl);
                    backTexture.mainTexture = targetTexture;
                }
                else
                {
                    backTexture.mainTexture = targetTexture;
                }
                // Only versions 1 and 2 move the inherited label_timecount. Version 2 also fills
                // it with a date range.
                if (activityVersion == 1)
                {
                    label_timecount.transform.localPosition = new Vector3(-202, 29, 0);
                }
                else if (activityVersion == 2)
                {
                    label_timecount.transform.localPosition = new Vector3(53, 153, 0);
                    // The end shown is EndDate minus one day, so the range reads as the last full
                    // day rather than the closing boundary. Both ends use the MM.dd format.
                    label_timecount.text = EDActivityManager.Instance.AllActivityDic["btn_petActivity"].BeginDate.ToString("MM.dd") + "-" + EDActivityManager.Instance.AllActivityDic["btn_petActivity"].EndDate.AddDays(-1).ToString("MM.dd");
                }
            }
            //获取免费伙伴抽取次数
            diamond_pic.SetActive(!PetActivityManager.Instance.IsDrawingFree);
            // A free draw hides the diamond icon and shows the fixed free-count text in place of a
            // price. The ten-draw price is shown in either case.
            if (PetActivityManager.Instance.IsDrawingFree)
            {
                label_oncePrice.text = "[EAB27EFF]次数[-] 1/1";
            }
            else
            {
                label_oncePrice.text = PetActivityManager.Instance.OncePrice.ToString();
            }
            label_tencePrice.text = PetActivityManager.Instance.TencePrice.ToString();

            RefreshChest();
            RefreshRankReward();
        }
        /// <summary>
        /// Must run before anything else touches these fields. Awake calls it first, and the button
        /// wiring there depends on btn_tence and btn_once being found.
        /// </summary>
        public void LoadContent()
        {
            rewardBg = MMUIHelper.FindDeepChild<UISprite>(gameObject, "rewardBg");
            rankBg = MMUIHelper.FindDeepChild<UISprite>(gameObject, "rankBg");
            rewardScrollView = MMUIHelper.FindDeepChild<LoopScrollView>(gameObject, "rewardScrollView");
            rankScrollView = MMUIHelper.FindDeepChild<LoopScrollView>(gameObject, "rankScrollView");
            myRankBg = MMUIHelper.FindDeepChild(gameObject, "myRankBg").gameObject;

            label_rank = MMUIHelper.FindDeepChild<UILabel>(myRankBg, "label_rank");
            btn_tence = MMUIHelper.FindDeepChild(gameObject, "btn_tence").gameObject;
            btn_once = MMUIHelper.FindDeepChild(gameObject, "btn_once").gameObject;
            fullFillSprite = MMUIHelper.FindDeepChild<UISprite>(gameObject, "fullFillSprite");
            label_timecount = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_timecount");
            label_score = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_score");
            diamond_pic = MMUIHelper.FindDeepChild(gameObject, "diamond_pic").gameObject;
            label_tencePrice = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_tencePrice");
            label_oncePrice = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_oncePrice");
            backTexture = MMUIHelper.FindDeepChild<UITexture>(gameObject, "backTexture");
        }

        public void RefreshChest()
        {
            // Each chest widget takes its data by its own Id. The progress calculation that
            // follows is computed over the whole dictionary.
            foreach (var item in chests)
            {
                item.SetChestInfo(PetActivityManager.Instance.AllPetChestInfo[item.Id]);
            }

            int completeTimes = 0;
            int beginScore = 0;
            int endScore = 0;

            int unFinishValue = 0;
            // This relies on the dictionary enumerating in ascending ID and target order.
            // beginScore and completeTimes end on the last completed chest, and unFinishValue ends
            // on the final chest's target.
            foreach (KeyValuePair<int, RankChestInfo> item in PetActivityManager.Instance.AllPetChestInfo)
            {
                if (item.Value.IsCompleted)
                {
                    beginScore = (int)item.Value.TargetValue;
                    completeTimes = item.Value.ID;
                }
                unFinishValue = (int)item.Value.TargetValue;
            }
            if (beginScore < unFinishValue)
            {
                // Looks up the next chest by ID, so IDs must run 1, 2, 3… When no chest is
                // complete, completeTimes is 0 and this reads chest 1.
                endScore = (int)PetActivityManager.Instance.AllPetChestInfo[completeTimes + 1].TargetValue;
            }
            var t1 = endScore - beginScore;
            var t2 = (int)PetActivityManager.Instance.AllScore - beginScore;
            // The bar is split into Count + 1 equal segments, and progress inside the current
            // segment is linear. Example: targets 100/200/300/400, score 250. Then begin = 200,
            // completeTimes = 2, end = 300, single = 50/100 = 0.5, s2 = 0.2, s1 = 0.4 + 0.1 = 0.5.
            // When every chest is complete, single is 1 and s1 = 0.8 + 0.2 = 1.
            float single = beginScore < unFinishValue ? t2 * 1f / t1 : 1f;
            float s2 = 1f / (PetActivityManager.Instance.AllPetChestInfo.Count + 1);
            float s1 = s2 * completeTimes + single * s2;

            // The clamp keeps a score above the next target from overfilling the bar. With an
            // empty dictionary, s2 = 1 and single = 1, so the bar shows full.
            fullFillSprite.fillAmount = s1 > 1 ? 1 : s1;
            label_score.text = PetActivityManager.Instance.AllScore.ToString();
        }

        /// <summary>
        /// Buttons don't buy directly. They pass the purchase method to
        /// GeniusStoreManager.ShakeHand along with the clicked button.
        /// </summary>
        void PurchaseOnceShankehand(GameObject btn)
        {
            GeniusStoreManager.Instance.ShakeHand(this.PurchaseOnce, btn);
        }

        void PurchaseTenceShankehand(GameObject btn)
        {
            GeniusStoreManager.Instance.ShakeHand(this.PurchaseTence, btn);
        }

        void PurchaseOnce(GameObject btn)
        {
            PetActivityManager.Instance.PurchaseOnce();
        }

        void PurchaseTence(GameObject btn)
        {
            PetActivityManager.Instance.PurchaseTence();
        }

        public void RefreshRankReward()
        {
            List<LoopItemData> loopData = new List<LoopItemData>();
            List<PetRankRewardInfo> rankData = new List<PetRankRewardInfo>();
            rankData = PetActivityManager.Instance.RankRewardList;
            // The background grows 47 per reward row on a base of 37 and is capped at 168. Two
            // rows give 131, and three rows would give 178, so they show 168.
            rewardBg.height = 37 + rankData.Count * 47 >= 168 ? 168 : 37 + rankData.Count * 47;
            for (int i = 0; i < rankData.Count; i++)
            {
                loopData.Add(new ActivityRankRewardItemUI.RankLoopData(rankData[i]));
            }
            // The scroll view calls OnInitRankRewardData for each item it places, and each item
            // carries one PetRankRewardInfo.
            rewardScrollView.CommonInitOrReset(loopData, OnInitRankRewardData);
        }
        /// <summary>
        /// The cast relies on RefreshRankReward having filled the view only with
        /// ActivityRankRewardItemUI.RankLoopData.
        /// </summary>
        void OnInitRankRewardData(LoopItemObject heroData, LoopItemData itemData)
        {
            ActivityRankRewardItemUI.RankLoopData data = itemData as ActivityRankRewardItemUI.RankLoopData;
            ActivityRankRewardItemUI Hero = heroData.widget.GetComponent<ActivityRankRewardItemUI>();
            Hero.SetRankReward(data.TheRankReward);
        }


        public void RefreshRank()
        {
            List<LoopItemData> loopData = new List<LoopItemData>();
            List<PetActivityRankInfo> rankData = new List<PetActivityRankInfo>();
            rankData = PetActivityManager.Instance.PetActivityScoreRank;
            // A rank of 0 or below overwrites the formatted text with the unranked text on the
            // next line.
            label_rank.text = string.Format("第[6DF144FF]{0}[-]名", PetActivityManager.Instance.MyRank.ToString());
            if (PetActivityManager.Instance.MyRank <= 0)
            {
                label_rank.text = "未上榜";
            }

            rankBg.height = 168;

            for (int i = 0; i < rankData.Count; i++)
            {
                loopData.Add(new PetActivityRankUI.RankLoopData(rankData[i]));
            }
            rankScrollView.CommonInitOrReset(loopData, OnInitRankData);
            // The score label is also set in RefreshChest, so whichever message arrives last
            // leaves it current.
            label_score.text = PetActivityManager.Instance.AllScore.ToString();

        }
        /// <summary>
        /// Pairs with RefreshRank, which fills the view only with PetActivityRankUI.RankLoopData.
        /// </summary>
        void OnInitRankData(LoopItemObject heroData, LoopItemData itemData)
        {
            PetActivityRankUI.RankLoopData data = itemData as PetActivityRankUI.RankLoopData;
            PetActivityRankUI Hero = heroData.widget.GetComponent<PetActivityRankUI>();
            Hero.SetPvpInfo(data.TheRankReward);
        }
        void Awake()
        {
            LoadContent();
            Register("Data");
            UIEventListener.Get(btn_tence).onClick = PurchaseTenceShankehand;
            UIEventListener.Get(btn_once).onClick = PurchaseOnceShankehand;
            ActivityTips = "1.活动期间抽取可以获得对应积分。\r\n2.活动截止时，积分达到排行榜要求的玩家可获得活动排行榜奖励，奖励通过邮件发放。" +
            "\r\n3.排行榜截止时间与奖励发放时间都为活动截止日后一天早上5:00";

        }

        void OnDestroy()
        {
            // Removes only the "Data" subscription, which matches the single Register call in
            // Awake.
            MessageManager.Instance.RemoveListener(EventHandler, "Data");
        }
    }
}

/// <summary>
/// Renders one ranking row from a PetActivityRankInfo. The owning page hands the info over through
/// SetPvpInfo after the row's Awake has looked up its labels.
/// </summary>
public class PetActivityRankUI : MonoBehaviour
{
    UILabel label_rank;
    UILabel label_name;
    GameObject spri_reward;
    UILabel label_damage;

    PetActivityRankInfo ThisPvpInfo;
    private void Awake()
    {
        LoadContent();
    }
    void LoadContent()
    {
        label_rank = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_rank");
        label_name = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_name");
        spri_reward = MMUIHelper.FindDeepChild(gameObject, "spri_reward").gameObject;
        label_damage = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_damage");
    }

    public void SetPvpInfo(PetActivityRankInfo info)
    {
        ThisPvpInfo = info;
        RefreshUI();
    }
    public void RefreshUI()
    {
        // Odd ranks get a background sprite and even ranks get none, which alternates the row
        // shading.
        if (ThisPvpInfo.Rank % 2 == 0)
        {
            GetComponent<UISprite>().spriteName = string.Empty;
        }
        else
        {
            GetComponent<UISprite>().spriteName = "4.6_ban_1_2";
        }
        label_rank.text = ThisPvpInfo.Rank.ToString();
        label_name.text = ThisPvpInfo.Name;
        label_damage.text = ThisPvpInfo.Score.ToString();
        // A negative score hides the score label, and the else branch re-shows it. Both branches
        // are needed because rows are recycled by the scroll view.
        if (ThisPvpInfo.Score < 0)
        {
            label_damage.gameObject.SetActive(false);
        }
        else
        {
            label_damage.gameObject.SetActive(true);
        }
        // The top three ranks show a medal sprite named by rank, so rank 2 uses "5.5_2_2".
        if (ThisPvpInfo.Rank <= 3)
        {
            spri_reward.SetActive(true);
            spri_reward.GetComponent<UISprite>().spriteName = "5.5_2_" + ThisPvpInfo.Rank;
        }
        else
        {
            spri_reward.SetActive(false);
        }
    }

    /// <summary>
    /// Scroll-view item that carries one rank entry into OnInitRankData.
    /// </summary>
    public class RankLoopData : LoopItemData
    {
        public PetActivityRankInfo TheRankReward;
        public RankLoopData(PetActivityRankInfo info)
        {
            TheRankReward = info;
        }
    }
}
