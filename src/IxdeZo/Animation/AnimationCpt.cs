/*
 * Drives a role's Unity Animator by writing its parameters: TriggerAnimation fires one-shot
 * triggers, ToggleAnimation sets looping flags, and SetAnimationSpeed scales run speed or dips
 * attack speed and ramps it back. Cast time and attack interval written here are read by the cast
 * and attack StateMachineBehaviours, which turn them into playback speeds when their states are
 * entered. IsPlayAnimation reads layer 0's current state to report whether an attack, run or howl
 * clip is showing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using IxdeZo.Role;

namespace IxdeZo.Animation
{
    public class AnimationCpt : MonoBehaviour
    {
        [SerializeField]
        private Animator _animator;

        [HideInInspector]
        public float runAnimationiSpeedMutiplier = 3.0f / 8;

        private RoleCpt _roleCpt;
        /// <summary>
        /// Looks up RoleCpt on first use and caches it.
        /// </summary>
        private RoleCpt roleCpt { get { return _roleCpt ?? (_roleCpt = GetComponent<RoleCpt>()); } }

        /// <summary>
        /// 播放动画
        /// </summary>
        /// <param name="animationType"></param>
        /// <param name="animationID"></param>
        /// <param name="length">动画速度控制参数</param>
        public void TriggerAnimation(AnimationTypeEnum animationType, int animationID = 0, float length=1.0f)
        {  
            // CastTime is read by the cast behavior and capped at one there; IsCasting stays true
            // until SkillAnimationEnd clears it; unlisted types do nothing.
            switch (animationType)
            {
                case AnimationTypeEnum.Cast:
                    _animator.SetFloat("CastTime", length);
                    _animator.SetInteger("CastAnimationID", animationID);
                    _animator.SetBool("IsCasting", true);
                    _animator.SetTrigger("SkillTrigger");
                    break;
                case AnimationTypeEnum.Howl:
                    _animator.SetTrigger("HowlTrigger");
                    break;
                case AnimationTypeEnum.Show:
                    _animator.SetTrigger("ShowTrigger");
                    break;
            }
        }

        public void SkillAnimationEnd()
        {
            _animator.SetBool("IsCasting", false);
        }

        public void ToggleAnimation(AnimationTypeEnum animationType, bool state)
        {
            switch (animationType)
            {
                case AnimationTypeEnum.Atk:
                    if (state)
                    {
                        // Range(0, 3) with ints returns 0, 1 or 2, so one attack in three uses
                        // variant 1 and the rest use 0; crits use 2.
                        _animator.SetInteger("AtkAnimationID", UnityEngine.Random.Range(0, 3) == 0 ? 1 : 0);
                    }
                    _animator.SetBool("IsAtking", state);
                    break;
                case AnimationTypeEnum.Crit:
                    if (state)
                    {
                        _animator.SetInteger("AtkAnimationID", 2);
                    }
                    _animator.SetBool("IsAtking", state);
                    break;
                case AnimationTypeEnum.Run:
                    _animator.SetBool("IsRunning", state);
                    // Every Run toggle, on or off, resets the run variant to 0.
                    _animator.SetInteger("RunAnimationID", 0);
                    break;
                case AnimationTypeEnum.Stuned:
                    _animator.SetBool("IsStuned", state);
                    // Turning stun or death off only clears the flag; the trigger fires only when
                    // the flag is set.
                    if(state)
                    {
                        _animator.SetTrigger("StunedTrigger");
                    }
                    break;
                case AnimationTypeEnum.Dead:
                    _animator.SetBool("IsDead",state);                 
                if (state)
                {
                    _animator.SetTrigger("DieTrigger");
                }
                 break;
                case AnimationTypeEnum.PauseBeforeBoss:
                    _animator.SetBool("Showing", state);
               break;
                
            }
        }

        public void SetAnimationSpeed(AnimationTypeEnum animationType, float speed)
        {
            switch (animationType) {
                case AnimationTypeEnum.Run:
                _animator.SetFloat("RunAnimationSpeed", speed * runAnimationiSpeedMutiplier);
                break;
                case AnimationTypeEnum.Atk:
                    // Stores the current speed, unless a ramp is still running, whose target is
                    // kept; applies the new one, and then ramps it back up over frames. The ramp
                    // only rises, so no ramp starts when speed is at or above the stored value.
                    if (atkSpeedRoutine != null)
                    {
                        StopCoroutine(atkSpeedRoutine);
                    }
                    else
                    {
                        currentAtkSpeed = this._animator.GetFloat("AtkAnimationSpeed");
                    }
                    tempAtkSpeed = speed;
                    _animator.SetFloat("AtkAnimationSpeed", speed);
                    atkSpeedRoutine = tempAtkSpeed < currentAtkSpeed ? StartCoroutine(ResumeAtkSpeed()) : null;
                break;
            }
        }
       private float currentAtkSpeed;
       private float tempAtkSpeed;
       private Coroutine atkSpeedRoutine;
       /// <summary>
       /// Adds amount * 8 per second, where amount is the whole gap, so the ramp takes about 1/8 s
       /// whatever its size: from 0.5 back to 1.0 at 60 fps it climbs about 0.067 per frame. The
       /// last step is not clamped, so the final value can land slightly above the stored speed.
       /// </summary>
       private IEnumerator ResumeAtkSpeed()
        {
        var amount = currentAtkSpeed - tempAtkSpeed;
        while(tempAtkSpeed < currentAtkSpeed)
        {
        yield return new WaitForEndOfFrame();
        tempAtkSpeed += amount * 8 * Time.deltaTime ;
        this._animator.SetFloat("AtkAnimationSpeed" , tempAtkSpeed);
            }
        // Clearing the handle makes the next SetAnimationSpeed read a fresh baseline from the
        // Animator.
        atkSpeedRoutine = null;
        }

        public void SetAtkInterval(float interval)
        {
            // Read by the attack behavior on state entry, which caps it at one and divides the
            // next clip's length by it.
            _animator.SetFloat("CurAtkInterval", interval);
        }

        public bool IsPlayAnimation(AnimationTypeEnum animationType) {
            bool isPlaying = false;
            // Compares layer 0's current state hash against attack, crit, run or howl state names;
            // any other type returns false.
            switch(animationType) {
                case AnimationTypeEnum.Atk:
                    isPlaying = (this._animator.GetCurrentAnimatorStateInfo(0).shortNameHash == Animator.StringToHash("attack_1") || this._animator.GetCurrentAnimatorStateInfo(0).shortNameHash == Animator.StringToHash("attack_2") || this._animator.GetCurrentAnimatorStateInfo(0).shortNameHash == Animator.StringToHash("critical"));
                    break;
                case AnimationTypeEnum.Run:
                    isPlaying = this._animator.GetCurrentAnimatorStateInfo(0).shortNameHash == Animator.StringToHash("run");
                    break;
                case AnimationTypeEnum.Howl:
                    isPlaying = this._animator.GetCurrentAnimatorStateInfo(0).shortNameHash == Animator.StringToHash("howl");
                    break;
            }
            return isPlaying;
        }
    }
}
