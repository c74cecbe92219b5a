/*
 * Runs the loading screen: it fills a progress bar from LoadProgressEvent callbacks and cycles tip
 * texts beneath it. OnInitialize subscribes the progress handler and OnDestroy unsubscribes it.
 * OnWindowOpen resets the bar, increments a login counter kept in PlayerPrefs and picks the first
 * tip from that count. It then starts a repeating timer that swaps in a random tip every 4.5
 * seconds.
 */
using System;
using System.Collections;
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;

namespace IxdeZo.UI
{
    public class LoadingPopupUI : MMUIBaseWindow
    {
        private UITexture curProgress;
        private Transform loadingBarEffect;
        private UILabel label_progress;
        private UILabel label_hint;

        private string[] hintList = new string[] { "勇士们会永不休止的进行战斗，在你离线时也为你赚取奖励",
        "怪物的有些技能需要持续施法，试着施放技能打断它",
        "不同的天赋搭配会有意想不到的效果，多多尝试吧",
        "无尽的征程怎么能少了好友的帮助呢？快去添加好友吧~",
        "战斗设置可以选择自动卖掉不需要的装备",
        "使用快速战斗可以飞一般地提升战斗力~",
        "不同的属性加点会赋予勇士不同的能力",
        "挑战地牢可以获得传说中的神器~",
        "战胜怪物首领后会自动进入下一关战斗"};


        public override void LoadContent()
        {
            curProgress = this.gameObject.FindDeepChild<UITexture>("curProgress");
            loadingBarEffect = curProgress.gameObject.FindDeepChild("UI_denglu");
            label_progress = curProgress.gameObject.FindDeepChild<UILabel>("label_progress");
            label_hint = curProgress.gameObject.FindDeepChild<UILabel>("label_hint");
        }

        // Use this for initialization
        public override void OnInitialize()
        {
            base.OnInitialize();
            Singleton<LoadProgressEvent>.Instance.OnLoadProgress += HandleOnLoadProgress;
        }

        // Destroy
        public override void OnDestroy()
        {
            base.OnDestroy();
            Singleton<LoadProgressEvent>.Instance.OnLoadProgress -= HandleOnLoadProgress;
        }

        // Handle LoadProgress
        private void HandleOnLoadProgress(float progress, string loadName)
        {
            // Progress maps onto a fill range of 0.1–0.95, so the bar is never empty or full;
            // progress 0.5 gives a fill of 0.525, while the label shows the raw "50%".
            float curValue = 0.1f + 0.85f * progress;
            curProgress.fillAmount = curValue;

            // The glow effect follows the fill edge across x from -302 to 302; at a fill of 0.525
            // it sits at -302 + 317.1 = 15.1.
            loadingBarEffect.localPosition = new Vector3(-302+604 * curValue, 6.5f, 0);
            label_progress.text = string.Format("{0:0%}", progress);

        }

        public override void OnWindowOpen(System.Collections.Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);

            curProgress.fillAmount = 0f;
            // The counter persists across sessions, starts at 1 and rises by one on every open of
            // this window.
            if (PlayerPrefs.HasKey("loginCount"))
            {
                int i = PlayerPrefs.GetInt("loginCount");
                i++;
                PlayerPrefs.SetInt("loginCount", i);
                
            }
            else
            {
                PlayerPrefs.SetInt("loginCount", 1);
                
            }
            // The first two opens show the fixed first tip, and from the third open onward a
            // random tip is shown.
            if(PlayerPrefs.HasKey("loginCount") && PlayerPrefs.GetInt("loginCount") > 2)
            {
                SetRandomHint();
            }
            else
            {
                SetFirstHint();
            }
            // The first repeat fires 4.5 seconds after opening, so the tip chosen above stays
            // visible for at least that long.
            InvokeRepeating("SetRandomHint", 4.5f, 4.5f);
        }
        private void SetFirstHint()
        {
            int hintIdex = 0;
            string hint = hintList[hintIdex];
            label_hint.text = hint;
        }
        private void SetRandomHint()
        {
            // The integer Range excludes its upper bound, so the index stays within 0 to Length-1
            // and the same tip can come up twice in a row.
            int hintIdex = UnityEngine.Random.Range(0, hintList.Length);
            string hint = hintList[hintIdex];
            label_hint.text = hint;
        }
    }


}
