/*
 * Flies a bullet or skill projectile at a role, or an effect at a fixed point, moving it each
 * frame in a coroutine until it arrives and then handing it back to an object library for reuse.
 * Ordinary bullets, with no bulletSkillData, deliver a hit message with optional splash victims;
 * skill bullets send a skill message for the listed effects. Whether bulletSkillData is set also
 * picks the library used for recycling. Unless DirectFly is on, each frame it aims above the line
 * of sight, which bends the path into an arc.
 */
using UnityEngine;
using IxdeZo.Utils;
using System.Collections;
using System.Collections.Generic;
using IxdeZo.Misc;
using IxdeZo.Role;
using IxdeZo.Skill;
using IxdeZo.Stage;
using static IxdeZo.Config;

namespace IxdeZo.BulletTrack {
	public class ParabolaTrack : MonoBehaviour {

		private RoleCpt targetRole;
		private RoleCpt roleFrom;
		private bool isTargetReach;
        private Vector3 targetPosition;
		public float Speed;
        private bool isCrit;
		[SerializeField]
		private AudioClip HitSound; 
        public bool DirectFly;//用简单的LookAt直飞，否则走抛物线

        /// <summary>
        /// Read at launch, on arrival and at recycling, and nothing here clears it, so set it
        /// before each Initialize.
        /// </summary>
        public RoleSkillData bulletSkillData;
        public SkillBehaviorData skillBehavior;

		private IEnumerator ProcessTrack()
		{
			// A missing or inactive target ends the flight at once with no hit.
			if (targetRole == null || !targetRole.gameObject.activeSelf) {
                if (bulletSkillData == null)
                {
                    GameObjectLib<BulletObjLib>.Instance.Recycle(gameObject.name, gameObject);
                }
                else {
                    GameObjectLib<FxObjectLib>.Instance.Recycle(gameObject.name, gameObject);
                }
				yield break;
			}
			while(!isTargetReach && targetRole.gameObject.activeSelf) {
                // Aims at the target's hit point raised by an eighth of its head height, re-read
                // each frame so a moving target is followed.
                targetPosition = targetRole.HitedFxPos.position + new Vector3(0, targetRole.HeadPos.position.y/8, 0);
				var currentDist = Vector3.Distance(transform.position, targetPosition);
				transform.LookAt (targetPosition);
                if (!DirectFly)
                {
                    // Both distances come from the same position, so the ratio is 1 and the angle
                    // 45, clamped to 42: the projectile pitches 42 degrees above the line of sight
                    // each frame, and re-aiming as it closes curves the path.
                    var lookupTriggerRatio = Mathf.Min(1, (Vector3.Distance(transform.position, targetPosition) / currentDist)) * 45f;
                    transform.rotation = transform.rotation * Quaternion.Euler(Mathf.Clamp(-lookupTriggerRatio, -42f, 42f), 0, 0);
                }
				// The step is capped at the remaining distance so one frame cannot carry it past
				// the aim point.
				transform.Translate(Vector3.forward * Mathf.Min(Speed * Time.deltaTime, currentDist));
				// Distance is measured before this frame's step; arrival sets the flag, and the
				// loop ends after the next yield and recycles the object.
				if(currentDist < 0.5f) {
					isTargetReach = true;
					// Liveness is checked only on arrival; a target that dies mid-flight is still
					// chased but gets no hit.
					if(IsTargetValid(targetRole) && bulletSkillData == null) {//普通子弹
						List<RoleCpt> roleHitAoe = new List<RoleCpt>();
						if(roleFrom.RoleBehaviorData.HasHitAoe) {
							List<RoleCpt> roleInRange = new List<RoleCpt>();
							// Splash victims are the enemies in range of the impact point, and the
							// main target is excluded from them.
							if(IxdeZo.Utils.Singleton<RoleManager>.Instance.HasEnemyInRange(roleFrom, targetRole.transform.position, roleFrom.RoleBehaviorData.HitAoeRange, out roleInRange, true)) {
								foreach(var role in roleInRange) {
									if(role.Equals(targetRole)) {
										continue;
									}
									roleHitAoe.Add(role);
								}
							}
						}
						// The hit goes through the stage shell's role manager logic, carrying the
						// crit flag from Initialize and the splash list built above.
						IxdeZo.Utils.Singleton<StageShell>.Instance.RoleManagerLogic.ProcessHit(new HitMessage("HitMessage", roleFrom, targetRole, roleHitAoe, isCrit, 1f));
						if(HitSound != null) {
							// The clip plays at the world origin, not at the impact point.
							AudioSource.PlayClipAtPoint (HitSound, new Vector3 (0, 0, 0));
						}
					}

					else if(IsTargetValid(targetRole) && bulletSkillData != null)//技能子弹
					{
                        // Every listed effect sends the same skill message; an effect not listed
                        // arrives without any hit.
                        switch (bulletSkillData.SkillBaseData.SkillEffect) {
                            case RoleSkillEffect.Physic_CorruptArrow:
                                IxdeZo.Utils.Singleton<StageShell>.Instance.RoleManagerLogic.ProcessSkillHit(new SkillMessage("SkillMessage", roleFrom, targetRole, bulletSkillData, 0f));
                                break;
                            case RoleSkillEffect.Physic_CorruptArrow_Advanced:
                                IxdeZo.Utils.Singleton<StageShell>.Instance.RoleManagerLogic.ProcessSkillHit(new SkillMessage("SkillMessage", roleFrom, targetRole, bulletSkillData, 0f));
                                break;
                            case RoleSkillEffect.StunTarget_ParaShoot:
                                IxdeZo.Utils.Singleton<StageShell>.Instance.RoleManagerLogic.ProcessSkillHit(new SkillMessage("SkillMessage", roleFrom, targetRole, bulletSkillData, 0f));
                                break;
                            case RoleSkillEffect.StunTarget_ParaShoot_Advanced:
                                IxdeZo.Utils.Singleton<StageShell>.Instance.RoleManagerLogic.ProcessSkillHit(new SkillMessage("SkillMessage", roleFrom, targetRole, bulletSkillData, 0f));
                                break;
                            case RoleSkillEffect.StunTarget_ArcaneShock:
                                IxdeZo.Utils.Singleton<StageShell>.Instance.RoleManagerLogic.ProcessSkillHit(new SkillMessage("SkillMessage", roleFrom, targetRole, bulletSkillData, 0f));
                                break;
                            case RoleSkillEffect.StunTarget_ArcaneShock_Advanced:
                                IxdeZo.Utils.Singleton<StageShell>.Instance.RoleManagerLogic.ProcessSkillHit(new SkillMessage("SkillMessage", roleFrom, targetRole, bulletSkillData, 0f));
                                break;
                            case RoleSkillEffect.Shock_Griffin:
                                IxdeZo.Utils.Singleton<StageShell>.Instance.RoleManagerLogic.ProcessSkillHit(new SkillMessage("SkillMessage", roleFrom, targetRole, bulletSkillData, 0f));
                                break;
                            case RoleSkillEffect.Ultra_ParaShoot:
                                IxdeZo.Utils.Singleton<StageShell>.Instance.RoleManagerLogic.ProcessSkillHit(new SkillMessage("SkillMessage", roleFrom, targetRole, bulletSkillData, 0f));
                                break;
                            case RoleSkillEffect.Fireball_Bat:
                                IxdeZo.Utils.Singleton<StageShell>.Instance.RoleManagerLogic.ProcessSkillHit(new SkillMessage("SkillMessage", roleFrom, targetRole, bulletSkillData, 0f));
                                break;
                            case RoleSkillEffect.ThrowKnife_Ninja:
                                IxdeZo.Utils.Singleton<StageShell>.Instance.RoleManagerLogic.ProcessSkillHit(new SkillMessage("SkillMessage", roleFrom, targetRole, bulletSkillData, 0f));
                                break;
                            case RoleSkillEffect.Ooze_Snail:
                                IxdeZo.Utils.Singleton<StageShell>.Instance.RoleManagerLogic.ProcessSkillHit(new SkillMessage("SkillMessage", roleFrom, targetRole, bulletSkillData, 0f));
                                break;
                            case RoleSkillEffect.PoisonSpore_MushRoom:
                                IxdeZo.Utils.Singleton<StageShell>.Instance.RoleManagerLogic.ProcessSkillHit(new SkillMessage("SkillMessage", roleFrom, targetRole, bulletSkillData, 0f));
                                break;
                            case RoleSkillEffect.Curse_Demon:
                                IxdeZo.Utils.Singleton<StageShell>.Instance.RoleManagerLogic.ProcessSkillHit(new SkillMessage("SkillMessage", roleFrom, targetRole, bulletSkillData, 0f));
                           break;
                        }
					}
					
					
				}

				yield return null;
			}

            // Reached after arrival or when the target deactivates mid-flight; the object's name
            // is passed as the recycling key.
            if (bulletSkillData == null)
            {
                GameObjectLib<BulletObjLib>.Instance.Recycle(gameObject.name, gameObject);
            }
            else
            { 
                GameObjectLib<FxObjectLib>.Instance.Recycle(gameObject.name, gameObject);
            }
		}

        /// <summary>
        /// Only target, source and crit are set here; speed, DirectFly and skill data are used as
        /// the fields already hold them.
        /// </summary>
        public void Initialize(RoleCpt target, RoleCpt roleFrom, bool isCrit = false) {
			targetRole = target;
			this.roleFrom = roleFrom;
            this.isCrit = isCrit;
			StartCoroutine(ProcessTrack());
		}

        public void InitializeFxTrack(Vector3 targetPos)
        {
            StartCoroutine(ProcessFxTrack(targetPos));
        }

        /// <summary>
        /// Same steering as ProcessTrack toward a fixed point, with a tighter 0.2 arrival radius,
        /// no hit, and always the effect library.
        /// </summary>
        private IEnumerator ProcessFxTrack(Vector3 targetPos)
        {
            while (!isTargetReach)
            {
                targetPosition = targetPos;
                var currentDist = Vector3.Distance(transform.position, targetPosition);
                transform.LookAt(targetPosition);
                if (!DirectFly)
                {
                    var lookupTriggerRatio = Mathf.Min(1, (Vector3.Distance(transform.position, targetPosition) / currentDist)) * 45f;
                    transform.rotation = transform.rotation * Quaternion.Euler(Mathf.Clamp(-lookupTriggerRatio, -42f, 42f), 0, 0);
                }
                transform.Translate(Vector3.forward * Mathf.Min(Speed * Time.deltaTime, currentDist));
                if (currentDist < 0.2f)
                {
                    isTargetReach = true;
                }
          
                yield return null;
            }
            GameObjectLib<FxObjectLib>.Instance.Recycle(gameObject.name, gameObject);
        }


        private bool IsTargetValid(RoleCpt role) {
			// A valid target must exist, be active and report ALive.
			return role != null && role.gameObject.activeSelf && role.RoleBehaviorData.ALive;
		}

		void OnDisable() {
			StopCoroutine(ProcessTrack());
			// Clearing the arrival flag lets the next Initialize on this reused object fly again.
			isTargetReach = false;
		}
	}
}
