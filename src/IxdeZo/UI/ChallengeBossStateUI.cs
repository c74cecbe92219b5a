/*
 * Drives the stage HUD element that tracks kills toward a boss fight and switches it among three
 * displays: a kill counter with a fill bar, an enabled "ready to challenge" button, or a disabled
 * "challenging" button. RefreshState picks the display from StageManager's kill count and
 * auto-challenge flag plus the current stage state, and clicking the button starts the boss fight
 * and switches to the challenging display at once.
 */
using UnityEngine;
using IxdeZo.Utils;
using IxdeZo.Stage;
using IxdeZo.Data;
using FensaVel.UI;

namespace IxdeZo.UI
{
public class ChallengeBossStateUI: MonoBehaviour
{
    /// <summary>
    /// Display modes applied by SetState; the numeric values are not used in this class.
    /// </summary>
    enum ChallengeBossState{
		Normal  =0,
		Challenging  =1,
		ReadyToChallenge  =2,
	}

	GameObject btn_challengeBoss;
	UILabel label_challengeBoss;
	GameObject challengeEffect;

	GameObject m_killed;
	UILabel label_killProgress;
	UISprite fill;

	void Awake(){
		btn_challengeBoss = MMUIHelper.FindDeepChild(gameObject,"btn_challengeBoss").gameObject;
		label_challengeBoss = MMUIHelper.FindDeepChild<UILabel>( btn_challengeBoss,"Label");
		challengeEffect = MMUIHelper.FindDeepChild(btn_challengeBoss,"btnEffect").gameObject;

		m_killed = MMUIHelper.FindDeepChild(gameObject,"mKilled").gameObject;
		label_killProgress = MMUIHelper.FindDeepChild<UILabel>(m_killed,"killProgress");
		fill = MMUIHelper.FindDeepChild<UISprite>(m_killed,"fill");

        // Starts the fight through StageShell and then disables the button by switching to
        // Challenging.
        UIEventListener.Get(btn_challengeBoss).onClick = (GameObject a) =>
        {
			IxdeZo.Utils.Singleton<StageShell>.Instance.StartBossFight();
			SetState( ChallengeBossState.Challenging);
		};
	}

	public void RefreshState(){
		// Ten kills in the stage unlock the boss; below that the counter is shown.
		if(Singleton<StageManager>.Instance.mKilledInStage >= 10){
            // The ready button appears only when auto-challenge is off and the stage is in its
            // Normal state; otherwise the display shows Challenging.
            if(Singleton<StageManager>.Instance.isAutoChallenge == false && Singleton<StageStateManager>.Instance.CurStageState == StageState.Normal)
            {
                //手动挑战
			    SetState(ChallengeBossState.ReadyToChallenge);
            }
            else
            {
                //自动挑战
			    SetState(ChallengeBossState.Challenging);
            }
		}else{
			SetState(ChallengeBossState.Normal);
		}
	}

	public void ShakeKillLabel(){
		label_killProgress.GetComponent<TweenScale>().ResetToBeginning();
		label_killProgress.GetComponent<TweenScale>().PlayForward();
	}

	private void SetState(ChallengeBossState state){
		// Both groups are hidden first, so each state only has to show its own group.
		m_killed.SetActive(false);
		btn_challengeBoss.SetActive(false);
		switch(state){
		case ChallengeBossState.Normal:
			m_killed.SetActive(true);
        	// With 7 kills the label reads "7/10" and the bar fills to 0.7.
        	label_killProgress.text = Singleton<StageManager>.Instance.mKilledInStage + "/10";
        	fill.fillAmount = Singleton<StageManager>.Instance.mKilledInStage/10f;
			break;
		case ChallengeBossState.ReadyToChallenge:
			btn_challengeBoss.SetActive(true);
			btn_challengeBoss.GetComponent<UIButton>().isEnabled = true;
			label_challengeBoss.text = UILabelConfig.READY_TO_CHALLENGE;
			challengeEffect.SetActive(true);
			break;
		case ChallengeBossState.Challenging:
			btn_challengeBoss.SetActive(true);
			btn_challengeBoss.GetComponent<UIButton>().isEnabled = false;
			label_challengeBoss.text = UILabelConfig.CHALLENGING;
			challengeEffect.SetActive(false);
			break;
		}
	}
}
}
