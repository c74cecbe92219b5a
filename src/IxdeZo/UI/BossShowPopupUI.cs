/*
 * Shows a short intro popup for the coming opponent. OnWindowOpen reads the opponent kind from the
 * hashtable and fills the title, name and picture through SetUI, SetPvpUI or SetInvadeUI. It then
 * starts a chained reveal: SetPlay links the tweens so that the background's height tween reveals
 * the title, the title's scale tween reveals the name, and the name's tween reveals the picture,
 * with camera shakes along the way. The isMonster flag, set on each open, decides whether the
 * attack-type icon appears with the picture. The window closes itself 2.5 seconds after opening,
 * whatever branch was taken.
 */
using FensaVel.UI;
using System.Collections;
using ThinksquirrelSoftware.Utilities;
using UnityEngine;
using UnityEngine.UI;
using IxdeZo.Data;
using SuperScrollView;

namespace IxdeZo.UI
{
    public class BossShowPopupUI : MMUIBaseWindow
    {
        //窗口打开时开会动画
        private TweenHeight bg;
        private UILabel label_bossTitle;
        private UISprite attackType;
        private UILabel label_bossName;
        private UISprite bossTex;

        /// <summary>
        /// Set to true only for dungeon and boss opponents. ShowBossTex reads it to decide whether
        /// to show the attack-type icon.
        /// </summary>
        bool isMonster;

        static EventDelegate.Callback cfp = null;
        public override void LoadContent()
        {
            base.LoadContent();
            bg = MMUIHelper.FindDeepChild<TweenHeight>(gameObject, "bg");
            label_bossTitle = MMUIHelper.FindDeepChild<UILabel>(gameObject, "boss_title");
            label_bossName = MMUIHelper.FindDeepChild<UILabel>(gameObject, "boss_name");
            attackType = MMUIHelper.FindDeepChild<UISprite>(gameObject, "attackType");
            bossTex = MMUIHelper.FindDeepChild<UISprite>(gameObject, "bossTex");
        }
        public override void OnInitialize()
        {
            base.OnInitialize();
        }
        /// <summary>
        /// Runs when the background tween finishes. Activating the title lets its scale tween,
        /// already started in Replay, begin advancing, and that tween's finish leads on to
        /// ShowBossName.
        /// </summary>
        private void ShowBossTitle()
        {
            label_bossTitle.gameObject.SetActive(true);
        }
        private void ShowBossName()
        {
            label_bossName.gameObject.SetActive(true);

            CameraShake.instance.DoShake();
        }
        /// <summary>
        /// The last link of the chain, fired by the name tween. For pvp and invade opponents
        /// isMonster is false, so the attack-type icon stays hidden.
        /// </summary>
        private void ShowBossTex()
        {
            bossTex.gameObject.SetActive(true);

            
            CameraShake.instance.DoShake();
            if (isMonster)
            {
                attackType.gameObject.SetActive(true);

            }
        }
        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);

            // Hidden at the start of every open, so an icon left from an earlier monster does not
            // show before ShowBossTex decides again.
            attackType.gameObject.SetActive(false);

            isMonster = false;

            //是否是副本
            if (hash.ContainsKey("isDungeon"))
            {
                bool isDungeon = (bool)hash["isDungeon"];

                if (isDungeon)
                {
                    MonsterInfo bossInfo = DungeonManager.Instance.CurSelect.GetDungeonBoss();
                    isMonster = true;
                    SetUI(bossInfo);
                    Replay();
                }
            }
            else if (hash.ContainsKey("pvpInfo"))
            {
                PvpHeroInfo pvpInfo = hash["pvpInfo"] as PvpHeroInfo;
                SetPvpUI(pvpInfo);
                Replay();
            }
            else if (hash.ContainsKey("Boss"))
            {
                MonsterInfo bossInfo = hash["Boss"] as MonsterInfo;
                isMonster = true;
                SetUI(bossInfo);

                // SetUI has just copied Title into the label. A title of "0" is overwritten with
                // fixed text, and the shorter NormalRePlay runs instead, which leaves out the
                // picture's scale tween.
                if (bossInfo.Title == "0")
                {
                    label_bossTitle.text = "精英怪物";
                    NormalRePlay();
                }
                else
                {
                    Replay();
                }
            }
            else if (hash.ContainsKey("InvadePVPInfo"))
            {
                InvadeHeroInfo enemy = hash["InvadePVPInfo"] as InvadeHeroInfo;
                SetInvadeUI(enemy);
                Replay();
            }

            // Invoke calls CloseMyself by name after 2.5 seconds, whether or not the reveal chain
            // has finished.
            Invoke("CloseMyself", 2.5f);
        }

        /// <summary>
        /// Hides the three parts and restarts every tween. The hidden parts' tweens cannot advance
        /// until their objects are active, so only the background animates at first, and each
        /// finished tween unhides the next part.
        /// </summary>
        private void Replay()
        {
            SetPlay();

            label_bossTitle.gameObject.SetActive(false);
            label_bossName.gameObject.SetActive(false);
            bossTex.gameObject.SetActive(false);

            // Resetting before PlayForward makes a reopened window replay from the start rather
            // than from where the last run ended.
            bg.ResetToBeginning();

            label_bossTitle.GetComponent<TweenScale>().ResetToBeginning();
            label_bossName.GetComponent<TweenScale>().ResetToBeginning();
            bossTex.GetComponent<TweenScale>().ResetToBeginning();

            bg.PlayForward();
            label_bossTitle.GetComponent<TweenScale>().PlayForward();
            label_bossName.GetComponent<TweenScale>().PlayForward();
            // Re-enabled here because NormalRePlay disables this tween; without this, the tween
            // would stay off for a later boss.
            bossTex.GetComponent<TweenScale>().enabled = true;
            bossTex.GetComponent<TweenScale>().PlayForward();
        }

        /// <summary>
        /// Like Replay, but it leaves the picture's tween disabled. ShowBossTex still unhides the
        /// picture and shakes once, but the picture gets no scale tween and none of the extra shake
        /// its finish callback adds.
        /// </summary>
        private void NormalRePlay()
        {
            SetPlay();

            label_bossTitle.gameObject.SetActive(false);
            label_bossName.gameObject.SetActive(false);
            bossTex.gameObject.SetActive(false);

            bg.ResetToBeginning();

            label_bossTitle.GetComponent<TweenScale>().ResetToBeginning();
            label_bossName.GetComponent<TweenScale>().ResetToBeginning();

            bg.PlayForward();
            label_bossTitle.GetComponent<TweenScale>().PlayForward();
            label_bossName.GetComponent<TweenScale>().PlayForward();

            bossTex.GetComponent<TweenScale>().enabled = false;
        }

        /// <summary>
        /// Clears each tween's finish callbacks before linking them, so a reopened window holds
        /// exactly one link per tween rather than adding to the links from the previous open.
        /// </summary>
        private void SetPlay()
        {
            bg.onFinished.Clear();
            label_bossTitle.GetComponent<TweenScale>().onFinished.Clear();
            label_bossName.GetComponent<TweenScale>().onFinished.Clear();
            bossTex.GetComponent<TweenScale>().onFinished.Clear();

            bg.SetOnFinished(ShowBossTitle);
            label_bossTitle.GetComponent<TweenScale>().SetOnFinished(ShowBossName);
            label_bossName.GetComponent<TweenScale>().SetOnFinished(ShowBossTex);
            bossTex.GetComponent<TweenScale>().SetOnFinished(() =>
            {
                CameraShake.instance.DoShake();
            });
        }

        /// <summary>
        /// Bosses get both labels shifted to x = 83, while other monsters get them centred at x =
        /// 0. The title sits at y = 35 and the name at y = -13 in both cases.
        /// </summary>
        public void SetUI(MonsterInfo bossInfo)
        {
            if (bossInfo.IsBoss)
            {
                label_bossName.transform.localPosition = new Vector3(83, -13, 0f);
                label_bossTitle.transform.localPosition = new Vector3(83, 35, 0f);
            }
            else
            {
                label_bossName.transform.localPosition = new Vector3(0f, -13, 0f);
                label_bossTitle.transform.localPosition = new Vector3(0, 35, 0f);
            }

            label_bossTitle.text = bossInfo.Title;
            label_bossName.text = bossInfo.ShowName;
            bossTex.spriteName = bossInfo.ShowModelName;

            // Every damage type other than physical uses the second icon.
            if (bossInfo.DamageType == DamageType.PhysicalDamage)
            {
                attackType.spriteName = "7.2_1";
            }
            else
            {
                attackType.spriteName = "7.2_2";
            }
        }


        /// <summary>
        /// The pvp and invade layouts place the name lower, at y = -31, and hide the attack-type
        /// icon. The picture sprite is "P_Hero_" plus the numeric hero type, so a hero type with
        /// value 2 gives "P_Hero_2".
        /// </summary>
        private void SetPvpUI(HeroInfo pvpHeroInfo)
        {
            label_bossName.transform.localPosition = new Vector3(83, -31, 0f);
            label_bossTitle.transform.localPosition = new Vector3(83, 35, 0f);

            attackType.gameObject.SetActive(false);

            label_bossTitle.text = "挑战者";
            label_bossName.text = pvpHeroInfo.UserHeroName;
            string bossName = "P_Hero_" + ((int)pvpHeroInfo.HeroType).ToString();
            bossTex.spriteName = bossName;
        }

        private void SetInvadeUI(InvadeHeroInfo enemy)
        {
            label_bossName.transform.localPosition = new Vector3(83, -31, 0f);
            label_bossTitle.transform.localPosition = new Vector3(83, 35, 0f);

            attackType.gameObject.SetActive(false);

            label_bossTitle.text = "你的对手";
            label_bossName.text = enemy.UserHeroName;
            string bossName = "P_Hero_" + ((int)enemy.HeroType).ToString();
            bossTex.spriteName = bossName;
        }

        private void CloseMyself()
        {
            Singleton<MMUIManager>.Instance.CloseWindow("BossShowPopup");
        }
    }
}
