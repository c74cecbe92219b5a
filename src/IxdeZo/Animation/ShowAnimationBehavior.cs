/*
 * Each entry flips ShowID between 0 and 1, so successive show states alternate two variants.
 */
using UnityEngine;

namespace IxdeZo.Animation
{
public class ShowAnimationBehavior : StateMachineBehaviour {

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        var index = animator.GetInteger("ShowID");
        index ++ ;
        index %= 2;
        animator.SetInteger("ShowID", index);
    }

}
}
