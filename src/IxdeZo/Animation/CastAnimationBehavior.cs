/*
 * On entering its state, sets CastAnimationSpeed so the next clip fits CastTime capped at one:
 * length 0.8, CastTime 0.5 gives 1.7; leaving resets it to 1.
 */
using UnityEngine;

namespace IxdeZo.Animation
{
public class CastAnimationBehavior : StateMachineBehaviour {

	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		var castTime = animator.GetFloat("CastTime");
		if(castTime > 1f) {
			castTime = 1f;
		}
		animator.SetFloat("CastAnimationSpeed", (animator.GetNextAnimatorStateInfo(0).length + 0.05f) / castTime);
	}

	public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.SetFloat("CastAnimationSpeed", 1f);
	}
	
}
}
