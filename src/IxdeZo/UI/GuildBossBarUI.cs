/*
 * Draws one guild boss row with icon, name, remaining HP and status, and starts a boss challenge
 * from it. InitBar stores the boss's GuildBossSimpleData and matches it to a GuildBossInfo from
 * GuildDataManager by comparing LevelID to BossID. It sets the mask, the defeated markers, the
 * icon and the HP text from that data. The challenge button runs several checks against
 * GuildDataManager and StageShell, records the chosen boss in CurSelectGuildBoss, and opens a
 * confirmation popup whose yes action starts the fight.
 */
using System;
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;
using IxdeZo.Stage;
using IxdeZo.Utils;

namespace IxdeZo.UI
{
    public class GuildBossBarUI : MonoBehaviour
    {
        #region 成员
        /// <summary>
        /// Widget references found by name in LoadContent, which Awake runs before anything else
        /// uses them.
        /// </summary>
        private GameObject      mask;
        private UISprite        icon;
        private GameObject      redCross;
        private GameObject      challengeBtn;
        private GameObject      defeatedFlag;
        private UISprite        HPbar;
        private UILabel         nameLabel;
        private UILabel         HPLabel;
        #endregion

        //就是一个BOSS的数据
        public GuildBossSimpleData thisBossData;
        
        #region 初始化
        void Awake()
        {
            LoadContent();
            // LoadContent must come first, because challengeBtn is null until it runs.
            UIEventListener.Get(challengeBtn).onClick = OnChallengeBtnClick;
        }        

        void LoadContent()
        {
            mask = MMUIHelper.FindDeepChild(gameObject, "mask").gameObject;
            icon = MMUIHelper.FindDeepChild(gameObject, "icon").gameObject.GetComponent<UISprite>();
            redCross = MMUIHelper.FindDeepChild(gameObject, "redCross").gameObject;
            challengeBtn = MMUIHelper.FindDeepChild(gameObject, "btn_challenge").gameObject;
            defeatedFlag = MMUIHelper.FindDeepChild(gameObject, "defeatedFlag").gameObject;
            HPbar = MMUIHelper.FindDeepChild(gameObject, "fillbar").gameObject.GetComponent<UISprite>();
            nameLabel = MMUIHelper.FindDeepChild(gameObject, "name").gameObject.GetComponent<UILabel>();
            HPLabel = MMUIHelper.FindDeepChild(gameObject, "hplabel").gameObject.GetComponent<UILabel>();
        }
        #endregion

        #region 交互方法
        /// <summary>
        /// Checks run in order, and any failure stops the click: remaining chances, then StageShell
        /// availability, then a boss data request and the fight-available flag.
        /// </summary>
        void OnChallengeBtnClick(GameObject btn)
        {
            // 先判断挑战次数之类的有没有
            if ((int)Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.BossInfo.ChallengeChanceRemain == 0)
            {
                MessageHelper.ShowShortMessage("今天的挑战次数已用尽，请等待刷新！");                
                return;
            }
            // 进行挑战
            if (!Utils.Singleton<StageShell>.Instance.GetChallengeAvailable()) return;
           
            // Requests fresh boss data; IsGuildBossFightAvailable is read right after this call
            // returns.
            Singleton<GuildDataManager>.Instance.GetGuildBossData();

            if (!Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.BossInfo.IsGuildBossFightAvailable)
            {
                MessageHelper.ShowShortMessage("公会首领战正在结算，暂不开放！");
                return;
            }
            
            //这里根据多个GuildBossInfo中的一个，赋值
            foreach (var boss in Singleton<GuildDataManager>.Instance.AllGuildBossInfoList)
            {
                // If several entries match, the last one wins; if none matches, CurSelectGuildBoss
                // keeps its earlier value.
                if (boss.LevelID == thisBossData.BossID)
                {
                    Singleton<GuildDataManager>.Instance.CurSelectGuildBoss = boss;
                }
            }

            // The lambda reads CurSelectGuildBoss when it runs, so the fight uses whatever boss is
            // selected at confirm time.
            Action _action = () =>
                                 {
                                     Singleton<GuildDataManager>.Instance.StartGuildBossFight(Singleton<GuildDataManager>.Instance.CurSelectGuildBoss.LevelID);                                  
                                 };
            string _content = "确认开始挑战？将消耗一次挑战次数";
            // The fight only starts through the popup's "action_yes" callback; closing the popup
            // any other way does nothing.
            Singleton<MMUIManager>.Instance.OpenWindow("NormalMessagePopup", MMUIHelper.Hash("content",_content,"action_yes",_action));
           
        }
        #endregion

        /// <summary>
        /// Redraws the whole row from bossd; call it again whenever the boss data changes.
        /// </summary>
        public void InitBar(GuildBossSimpleData bossd)
        {
            thisBossData = bossd;

            //这里准备GuildBossInfo列表数据
            if (Singleton<GuildDataManager>.Instance.AllGuildBossInfoList.Count == 0)
            {
                // Fills the boss info list from local data on first use, so the lookup below has
                // entries to search.
                Singleton<GuildDataManager>.Instance.PrepareLocalData();
            }
            
            GuildBossInfo bossinfo = null;
            
            foreach (var boss in Singleton<GuildDataManager>.Instance.AllGuildBossInfoList)
            {
                if (boss.LevelID == thisBossData.BossID)
                {
                    bossinfo = boss;
                }
            }            
            // The mask is cleared before the early return, so a boss with no matching info shows
            // unmasked and keeps its other widgets as they were.
            mask.SetActive(false);

            if (bossinfo == null)
            {
                return;
            }

            // 如果前一个BOSS没有被打死，就提示
            if(bossd.BossID>1 && Singleton<GuildDataManager>.Instance.MyCurrentGuildStatus.BossInfo.GuildBossDataList[bossd.BossID - 2].HPRemain != 0)
            {
                // Boss IDs start at 1 and the list index at 0, so BossID - 2 is the boss before
                // this one; for BossID 3 that is index 1, boss 2. This assumes GuildBossDataList
                // is ordered by ID.
                mask.SetActive(true);
            }
            
            // Resets to the alive state first, so a reused bar does not keep an earlier defeated
            // look.
            challengeBtn.SetActive(true);
            defeatedFlag.SetActive(false);
            redCross.SetActive(false);
            if (bossd.HPRemain == 0)
            {
                challengeBtn.SetActive(false);
                defeatedFlag.SetActive(true);
                redCross.SetActive(true);
            }

            // Covers IDs 1 to 12 only; any other ID keeps the sprite name already set.
            switch (bossd.BossID)
            {
                case 1:
                    icon.spriteName = "BOSSH_1_1";
                    break;
                case 2:
                    icon.spriteName = "BOSSH_1_2";
                    break;
                case 3:
                    icon.spriteName = "BOSSH_1_3";
                    break;
                case 4:
                    icon.spriteName = "BOSSH_3_1";
                    break;
                case 5:
                    icon.spriteName = "BOSSH_3_2";
                    break;
                case 6:
                    icon.spriteName = "BOSSH_3_3";
                    break;
                case 7:
                    icon.spriteName = "BOSSH_4_1";
                    break;
                case 8:
                    icon.spriteName = "BOSSH_4_2";
                    break;
                case 9:
                    icon.spriteName = "BOSSH_4_3";
                    break;
                case 10:
                    icon.spriteName = "BOSSH_2_1";
                    break;
                case 11:
                    icon.spriteName = "BOSSH_2_2";
                    break;
                case 12:
                    icon.spriteName = "BOSSH_2_3";
                    break;
            }                                    
            
            // The monster is found by bossinfo.BOSSID, which can differ from the row's BossID, and
            // a copy is used for the name.
            MonsterInfo _monsterInfo = Singleton<MonsterManager>.Instance.MonsterList.Find(m => m.ID == bossinfo.BOSSID).GetCopy();
            nameLabel.text = _monsterInfo.Name;
            // Truncates to two decimals: HPRemain 1234 of totalHP 5000 gives 0.2468 * 10000 =
            // 2468, shown as "24.68%".
            int _currPer = (int) ((float) bossd.HPRemain/(float) bossd.totalHP*10000);
            HPLabel.text = "剩余生命 " + (_currPer/100f) + "%";
            HPbar.fillAmount = (float) bossd.HPRemain/(float) bossd.totalHP;
        }
    }
}
