using UnityEngine;

namespace IxdeZo.Animation
{
public class AtkAnimationBehavior : StateMachineBehaviour {

	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		// The interval is capped at 1 so the attack never plays slower than a one-second fit. An
		// interval of 0 or less gives an infinite or negative speed.
		var atkInterval = animator.GetFloat("CurAtkInterval");
		if(atkInterval > 1f) {
			atkInterval = 1f;
		}
		// For example, a next clip of 0.85s and an interval of 0.5 gives (0.85+0.15)/0.5 = 2x
		// speed.
		animator.SetFloat("AtkAnimationSpeed", (animator.GetNextAnimatorStateInfo(0).length + 0.15f) / atkInterval);
	}

	 //OnStateUpdate is called on each Update frame between OnStateEnter and OnStateExit callbacks
	 override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		
	}

	// OnStateExit is called when a transition ends and the state machine finishes evaluating this state
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.SetFloat("AtkAnimationSpeed", 1f);
	}
	
}
}
