/*
 * While idle, accumulates frame time and fires ShowTrigger once it passes a limit redrawn each
 * frame between 1.0 and 2.9 seconds, then restarts counting.
 */
using UnityEngine;

namespace IxdeZo.Animation
{
public class PetIdleAnimationBehavior : StateMachineBehaviour {

    private float duration;

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        duration = 0f;
    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        duration += Time.deltaTime;
        if(duration > UnityEngine.Random.Range(10, 30) / 10f) {
            animator.SetTrigger("ShowTrigger");
            duration = 0f;
        }
    }

}
}
