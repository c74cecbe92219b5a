/*
 * Runs a pet that follows a master role and casts its first skill, with passive skills applied as
 * buffs. Update counts down three timers: cast time, skill cooldown and the repeating wonder
 * timer. InSkill, CheckIntoSkill and CheckIntoWonder expose these timers as polling checks.
 * Casting has two steps: TriggerSkill starts the cooldown and cast animation, then OnSkill
 * (reached through PetSkillEventListener) runs a coroutine that applies the effect in timed waves.
 * OnStart is expected first: it stores the master as TargetRoleCpt, which every skill message
 * below uses as the source and which the range queries centre on.
 */
using UnityEngine;
using System.Collections;
using IxdeZo.Animation;
using IxdeZo.DataInterface;
using IxdeZo.Data;
using IxdeZo.Skill;
using IxdeZo.Utils;
using IxdeZo.Stage;
using System.Collections.Generic;
using static IxdeZo.Config;
using IxdeZo.BulletTrack;
using IxdeZo.Misc;
using IxdeZo.AI;

namespace IxdeZo.Role
{
    /// <summary>
    /// Exposed to xLua so Lua scripts can call this component's public members.
    /// </summary>
    [XLua.LuaCallCSharp]
	public class PetCpt : MonoBehaviour
    {
        [SerializeField]
        AnimationCpt m_Animation;

        [HideInInspector]
        public RoleCpt TargetRoleCpt;
        public Transform BulletPosition;

        PetAICpt m_AICpt;
        public int WonderRate = 7;
        public float ShootRange = 1.0f;
        public float SkillRange = 2.0f;
        public float Speed = 6;
        /// <summary>
        /// Counts down in Update, and a skill is available once it goes below zero. Starting at 0
        /// means the first frame makes it negative, so the first skill is available almost at once.
        /// </summary>
        public float SkillCDTimer = 0.0f;

        [HideInInspector]
        public Vector3 OffsetToMaster;

        [HideInInspector]
        public bool WonderReady = false;
        public WonderMode MyWonderMode;

        public IPetData MyPetData;   
        PetMaterialCpt m_petMaterialCpt;

        public float FollowStartThreshold
        {
            get
            {
				return 0;
            }
        }
        /// <summary>
        /// Adds ShootRange to the scaled model radius of the AI's nearest enemy; e.g. ShootRange 1,
        /// radius 0.5, scale 2 gives 2. It reads m_AICpt directly, so it needs _petAICpt to have
        /// been read first (OnStart does this) and a nearest enemy to be set.
        /// </summary>
        public float NearEnemyLimit
        {
            get
            {
                return ShootRange + m_AICpt.m_EnemyNear.RoleData.ModelRadius * m_AICpt.m_EnemyNear.RoleData.ModelScale;
            }
        }

        /// <summary>
        /// StartMove sets this flag together with MoveTarget; nothing in this class clears it.
        /// </summary>
        public bool MoveTrigger = false;
        public Vector3 MoveTarget = Vector3.zero;
        /// <summary>
        /// Seconds until the next wonder; when it drops below zero Update raises WonderReady and
        /// reloads 6, so readiness recurs about every 6 s whether or not WonderStart consumed the
        /// last one.
        /// </summary>
        float WonderCD = 6f;

        /// <summary>
        /// Fetches the sibling PetAICpt on first use and caches it in m_AICpt.
        /// </summary>
        PetAICpt _petAICpt
        {
            get
            {
                if (m_AICpt == null)
                {
                    m_AICpt = GetComponent<PetAICpt>();
                }
                return m_AICpt;
            }
        }

        /// <summary>
        /// Same lazy lookup and cache for the material component.
        /// </summary>
        PetMaterialCpt _petMaterialCpt
        {
            get
            {
                if (m_petMaterialCpt == null)
                {
                    m_petMaterialCpt = GetComponent<PetMaterialCpt>();
                }
                return m_petMaterialCpt;
            }
        }

        /// <summary>
        /// The master must be stored before the AI starts and before passive buffs are applied,
        /// since both work relative to the pet's owner.
        /// </summary>
        public void OnStart(RoleCpt _roleCpt)
        {
            TargetRoleCpt = _roleCpt;
            _petAICpt.OnStart();

            GetAllPetBuffs();
        }

        public void SetMaterial(int id)
        {
            _petMaterialCpt.SetMaterial(id);
        }

        void Update()
        {
            // The > 0 guard makes SkillAnimationEnd fire once, on the frame the cast time crosses
            // zero, not on every later frame.
            if (CastSkillTime > 0)
            {
                CastSkillTime -= Time.deltaTime;
                if (CastSkillTime <= 0)
                {
                    m_Animation.SkillAnimationEnd();
                }
            }

            // Stops decreasing after the first negative value; e.g. 0.01 minus a 0.016 frame
            // leaves -0.006, which then stays as the "ready" state.
            if (SkillCDTimer >= 0)
            {
                SkillCDTimer -= Time.deltaTime;
            }

            if (WonderCD > 0)
            {
                WonderCD -= Time.deltaTime;
                if (WonderCD < 0)
                {
                    WonderReady = true;
                    WonderCD = 6f;
                }
            }
        }

        public void StartMove(Vector3 pos)
        {
			MoveTrigger = true;
            MoveTarget = pos;
        }
        /// <summary>
        /// Preferred target for targeted skills, used only while it is alive and not under fake
        /// death; otherwise a nearby enemy is picked.
        /// </summary>
        RoleCpt m_EnemyRoleCpt;
        public void SetEnemy(RoleCpt enemyCpt)
        {
            m_EnemyRoleCpt = enemyCpt;
        }

        /// <summary>
        /// Set to the behaviour's cast time by TriggerSkill; InSkill reports true while it is
        /// positive.
        /// </summary>
        float CastSkillTime = 0f;
        /// <summary>
        /// Built by TriggerSkill and later passed by OnSkill to the effect coroutine, so OnSkill
        /// relies on a prior TriggerSkill.
        /// </summary>
        RoleSkillData curSkillData;

        public bool InSkill()
        {
            return CastSkillTime > 0f;
        }

        public bool CheckIntoSkill()
        {
            return SkillCDTimer < 0f;
        }

        public bool CheckIntoWonder()
        {
            return WonderReady;
        }

        public void WonderStart()
        {
            WonderReady = false;
        }

        /// <summary>
        /// Always casts the first entry of the pet's skill list, building fresh runtime skill data
        /// each time.
        /// </summary>
        public void TriggerSkill()
        {
            curSkillData = new RoleSkillData();
            curSkillData.Init(MyPetData.MySkillList[0]);
            SkillBehaviorData curSkillBehavior =
                Config.Instance.GetSkillBehaviorData(curSkillData.SkillBaseData.SkillEffect);
            if (curSkillBehavior == null)
            {
                Debug.LogError("Get Skill Fail： " + curSkillData.SkillBaseData.SkillEffect);
                return;
            }

            // Cooldown and cast time are set before the target check. A targeted skill with no
            // enemy in range therefore still uses up its cooldown and keeps the pet in InSkill,
            // but plays no animation.
            CastSkillTime = curSkillBehavior.CastTime;
            SkillCDTimer = curSkillData.SkillCDInGame;

            if (curSkillBehavior.IsTargeted)
            {
                List<RoleCpt> roles;
                bool haveTarget = RoleManager.Instance.HasEnemyInRange(TargetRoleCpt, curSkillBehavior.SkillRange, out roles);
                if (haveTarget == false)
                {
                    return;
                }
            }

            // Running is switched off first so the cast animation, given the cast time as its
            // length, is not mixed with movement.
            m_Animation.ToggleAnimation(AnimationTypeEnum.Run, false);
            m_Animation.TriggerAnimation(AnimationTypeEnum.Cast, curSkillBehavior.AnimationID, curSkillBehavior.CastTime);
        }

        public void OnSkill()
        {

            Debug.Log(gameObject.name + "Play A Skill Effect");

            // Uses the skill data from the last TriggerSkill. The coroutine runs on this
            // component, so it stops if the pet is disabled.
            StartCoroutine(ProcessSkillEffect(curSkillData));
        }

        /// <summary>
        /// Landing point for the targeted-AOE bullet and centre of its hit query; it keeps its last
        /// value until SetAoeCenter is called again.
        /// </summary>
        Vector3 aoeCenter = Vector3.zero;
        public void SetAoeCenter(Vector3 center)
        {
            aoeCenter = center;
        }

        bool isCastingSkill = false;
        /// <summary>
        /// Runs RepeatCount passes. Each pass spawns the effect, applies the self message, then
        /// runs whichever of the AOE, targeted-AOE and targeted branches are flagged, in that
        /// order. waitedTime sums the waits in a pass so the gap between passes is measured from
        /// the pass start. For example, RepeatInterval 2, HitDelay 0.5, AoeCount 3 and AoeInterval
        /// 0.4 give 1.3 waited, then a 0.7 wait.
        /// </summary>
        IEnumerator ProcessSkillEffect(RoleSkillData _skillData)
        {
            isCastingSkill = true;
            SkillBehaviorData skillBehaviorData = Config.Instance.GetSkillBehaviorData(_skillData.SkillBaseData.SkillEffect);
            // For non-looping skills, the manager is notified and the cooldown is reset once per
            // cast, before any pass runs.
            if (!skillBehaviorData.isAnimationLoop)
            {
                RoleSkillAndTalentManager.Instance.TriggerMonsterAISH(_skillData);

                _skillData.SkillCDRemain = _skillData.SkillCDInGame;
            }
            Debug.Log(transform.gameObject.name + "Start Process" + skillBehaviorData.SkillName);
            int repeatCount = skillBehaviorData.RepeatCount;
            // A RepeatCount of zero or less skips every pass.
            while (repeatCount > 0)
            {
                float waitedTime = 0.0f;
                if (!string.IsNullOrEmpty(skillBehaviorData.FxName))
                {
                    // The effect starts at the pet's position and rotation. Names in the list
                    // below stay unparented and keep their world position; any other effect is
                    // parented so it follows the pet.
                    GameObject fxGameObject = GameObjectLib<FxObjectLib>.Instance.Apply(skillBehaviorData.FxName);
                    fxGameObject.transform.position = transform.position;
					BetterList<string> petFxTranformWithPet = new BetterList<string>();
					petFxTranformWithPet.Add ("Pet_RoarFx");
					petFxTranformWithPet.Add ("Swordance_Chick_selfFx");
					petFxTranformWithPet.Add ("Pet_MKBMashFx");
					petFxTranformWithPet.Add ("Pet_WhaleWaveFx");
					if (!petFxTranformWithPet.Contains (skillBehaviorData.FxName)) {
						fxGameObject.transform.parent = transform;
					}
                    fxGameObject.transform.eulerAngles = transform.eulerAngles;
                }
                // The self message names the master as both source and target on every pass.
                Singleton<StageShell>.Instance.RoleManagerLogic.
                    ProcessSkillSelf(new SkillMessage("SkillMessage", this.TargetRoleCpt, this.TargetRoleCpt, _skillData));
                // After HitDelay, each enemy within AoeRange of the master is hit, AoeCount waves
                // in all, AoeInterval apart. No wait follows the last wave.
                if (skillBehaviorData.IsAoe)
                {
                    yield return new WaitForSeconds(skillBehaviorData.HitDelay);
                    waitedTime += skillBehaviorData.HitDelay;
                    int aoeCount = skillBehaviorData.AoeCount;
                    while (aoeCount > 0)
                    {
                        List<RoleCpt> rolesInNear = null;
                        bool HaveTarget = RoleManager.Instance.HasEnemyInRange(TargetRoleCpt, skillBehaviorData.AoeRange, out rolesInNear);
                        if (HaveTarget == true)
                        {
                            foreach (RoleCpt role in rolesInNear)
                            {
                                Singleton<StageShell>.Instance.RoleManagerLogic.
                                    ProcessSkillHit(new IxdeZo.Skill.SkillMessage("SkillMessage", this.TargetRoleCpt, role, _skillData, skillBehaviorData.HitFxFixTime));
                            }
                        }
                        --aoeCount;
                        if (aoeCount > 0)
                        {
                            yield return new WaitForSeconds(skillBehaviorData.AoeInterval);
                            waitedTime += skillBehaviorData.AoeInterval;
                        }
                    }
                }
                // A bullet arcs from BulletPosition to aoeCenter. After TADelay the impact effect
                // appears there, and after HitDelay TACount waves hit enemies within AoeRange of
                // aoeCenter, TAInterval apart.
                if (skillBehaviorData.IsTargetedAoe)
                {
                    if (!string.IsNullOrEmpty(skillBehaviorData.SkillBulletFxName))
                    {
                        GameObject bulletFxGameObject = GameObjectLib<FxObjectLib>.Instance.Apply(skillBehaviorData.SkillBulletFxName);
                        bulletFxGameObject.transform.position = BulletPosition.position;
                        bulletFxGameObject.GetComponent<ParabolaTrack>().InitializeFxTrack(aoeCenter);
                    }
                    yield return new WaitForSeconds(skillBehaviorData.TADelay);
                    waitedTime += skillBehaviorData.TADelay;
                    if (!string.IsNullOrEmpty(skillBehaviorData.TAFxName))
                    {
                        GameObject bulletFxGameObject = GameObjectLib<FxObjectLib>.Instance.Apply(skillBehaviorData.TAFxName);
                        bulletFxGameObject.transform.position = aoeCenter;
                    }
                    yield return new WaitForSeconds(skillBehaviorData.HitDelay);
                    waitedTime += skillBehaviorData.HitDelay;
                    int aoeCount = skillBehaviorData.TACount;
                    while (aoeCount > 0)
                    {
                        List<RoleCpt> rolesToBeHit = null;
                        bool bHaveTargets = RoleManager.Instance.HasEnemyInRange(TargetRoleCpt, aoeCenter, skillBehaviorData.AoeRange, out rolesToBeHit);
                        if (bHaveTargets == true)
                        {
                            foreach (RoleCpt role in rolesToBeHit)
                            {
                                Singleton<StageShell>.Instance.RoleManagerLogic.
                                    ProcessSkillHit(new IxdeZo.Skill.SkillMessage("SkillMessage", this.TargetRoleCpt, role, _skillData, skillBehaviorData.HitFxFixTime));
                            }
                        }
                        --aoeCount;
                        if (aoeCount > 0)
                        {
                            Debug.Log(transform.gameObject.name + "Repeat Skill" + skillBehaviorData.SkillName);
                            yield return new WaitForSeconds(skillBehaviorData.TAInterval);
                            waitedTime += skillBehaviorData.TAInterval;
                        }
                    }
                }
                if (skillBehaviorData.IsTargeted)
                {
                    // With a bullet effect, the skill data is handed to the ParabolaTrack and the
                    // coroutine ends at once, so later repeats do not run. The target is the
                    // stored enemy, or else the first enemy within 4 units of the master. With no
                    // enemy in range, the bullet is returned to the pool.
                    if (!string.IsNullOrEmpty(skillBehaviorData.SkillBulletFxName))
                    {
                        GameObject bulletFxGameObject = GameObjectLib<FxObjectLib>.Instance.Apply(skillBehaviorData.SkillBulletFxName);
                        bulletFxGameObject.transform.position = BulletPosition.position;
						List<RoleCpt> pickRoles = null;
						if (m_EnemyRoleCpt != null && m_EnemyRoleCpt.RoleBehaviorData.ALive && !m_EnemyRoleCpt.RoleData.IsUnderFakeDead)
						{
							bulletFxGameObject.GetComponent<ParabolaTrack>().Initialize(m_EnemyRoleCpt, TargetRoleCpt);
							bulletFxGameObject.GetComponent<ParabolaTrack>().bulletSkillData = _skillData;
						}
						else if (RoleManager.Instance.HasEnemyInRange(TargetRoleCpt, 4.0f, out pickRoles)){
							if(pickRoles.Count>0){
								bulletFxGameObject.GetComponent<ParabolaTrack>().Initialize(pickRoles[0], TargetRoleCpt);
								bulletFxGameObject.GetComponent<ParabolaTrack>().bulletSkillData = _skillData;
							}
						}else {
							GameObjectLib<FxObjectLib>.Instance.Recycle(bulletFxGameObject.name, bulletFxGameObject);
						}
                        isCastingSkill = false;
                        yield break;
                    }
                    // With no bullet, after HitDelay a single hit goes to the stored enemy, or
                    // else to the first enemy within SkillRange; nothing is hit if neither exists.
                    yield return new WaitForSeconds(skillBehaviorData.HitDelay);
                    waitedTime += skillBehaviorData.HitDelay;
                    List<RoleCpt> rolesInNear = null;

                    if (m_EnemyRoleCpt != null && m_EnemyRoleCpt.RoleBehaviorData.ALive && !m_EnemyRoleCpt.RoleData.IsUnderFakeDead)
                    {
                        Singleton<StageShell>.Instance.RoleManagerLogic.ProcessSkillHit(new
                            IxdeZo.Skill.SkillMessage("SkillMessage", TargetRoleCpt, m_EnemyRoleCpt, _skillData,skillBehaviorData.HitFxFixTime));

                    }
                    else if (RoleManager.Instance.HasEnemyInRange(TargetRoleCpt, skillBehaviorData.SkillRange, out rolesInNear) && rolesInNear.Count > 0)
                    {
                        Singleton<StageShell>.Instance.RoleManagerLogic.
                            ProcessSkillHit(new IxdeZo.Skill.SkillMessage("SkillMessage", this.TargetRoleCpt, rolesInNear[0], _skillData,skillBehaviorData.HitFxFixTime));
                    }
                }
                --repeatCount;
                if (repeatCount > 0)
                {
                    // Subtracts the time already waited in this pass, so passes start
                    // RepeatInterval apart.
                    yield return new WaitForSeconds(skillBehaviorData.RepeatInterval - waitedTime);
                }
            }
            isCastingSkill = false;
        }

        /// <summary>
        /// For each passive skill the effect is removed and then applied again, each time from a
        /// fresh RoleSkillData.
        /// </summary>
        public void ResetPetBuff()
        {
            if (MyPetData.MySkillList.Count == 0) return;
            foreach (ISkillData item in MyPetData.MySkillList)
            {
                if (item.SkillType == SkillType.Passive)
                {
                    RoleSkillData tempRoleSkillData = new RoleSkillData();
                    tempRoleSkillData.Init(item);
                    RoleSkillAndTalentManager.Instance.LosePetPassiveEffect(tempRoleSkillData, this);
                    RoleSkillAndTalentManager.Instance.GetPetPassiveEffect(tempRoleSkillData, this);
                }
            }
        }

        /// <summary>
        /// Applies the effect of each passive skill; OnStart calls this.
        /// </summary>
        public void GetAllPetBuffs()
        {
            if (MyPetData.MySkillList.Count == 0) return;
            foreach (ISkillData item in MyPetData.MySkillList)
            {
                if (item.SkillType == SkillType.Passive)
                {
                    RoleSkillData tempRoleSkillData = new RoleSkillData();
                    tempRoleSkillData.Init(item);
                    RoleSkillAndTalentManager.Instance.GetPetPassiveEffect(tempRoleSkillData, this);
                }
            }
        }

        /// <summary>
        /// Removes the effect of each passive skill; Recycle calls this.
        /// </summary>
        public void LoseAllPetBuffs()
        {
            if (MyPetData.MySkillList.Count == 0) return;
            foreach (ISkillData item in MyPetData.MySkillList)
            {
                if (item.SkillType == SkillType.Passive)
                {
                    RoleSkillData tempRoleSkillData = new RoleSkillData();
                    tempRoleSkillData.Init(item);
                    RoleSkillAndTalentManager.Instance.LosePetPassiveEffect(tempRoleSkillData, this);
                }
            }
        }

        public void Recycle()
        {
			// Buffs are removed before the pet goes back to RoleManager, so a pooled pet does not
			// keep its effects on the owner.
			LoseAllPetBuffs();
			RoleManager.Instance.RecyclePet(this);
        }

		public enum WonderMode
		{
			EnemyTargeted,
			MasterTargeted,
		}
	}
}
