/*
 * Runs one fighter's timed actions: an attack, a skill cast and a stun are each a countdown that
 * Update lowers by the frame time, while skill cooldowns tick down on the RoleSkillData objects
 * held by the behaviour data. An AI calls StartMove, AttackOnceStart, TriggerSkill and SetEnemy;
 * the attack lands through HitEnemy halfway through its countdown, and hits and skills go to the
 * stage's IRoleManagerLogic for their effect. OnStart runs on each spawn, including reuse from the
 * pool, to clear the timers and bind the data; Dead schedules Recycle, which returns the pets and
 * the role to RoleManager.
 */
using System.Collections.Generic;
using IxdeZo.Animation;
using IxdeZo.Data;
using IxdeZo.DataInterface;
using IxdeZo.Skill;
using IxdeZo.Stage;
using IxdeZo.Utils;
using UnityEngine;

namespace IxdeZo.Role
{
    /// <summary>
    /// A role in the fight (a hero or a monster): its data, its attack and skill timing, its
    /// stun, death and recycling. The AI decides; this component carries the decision out.
    /// </summary>
    public class RoleCpt : MonoBehaviour
    {
        /// <summary>
        /// Must be set before OnStart, which casts it to RoleData and calls SetRoleCpt on it.
        /// </summary>
        private IRoleBehaviorData m_RoleBehaviorData;
        private RoleCpt m_Enemy;
        /// <summary>
        /// Seconds left of the current attack; InAttacking is true while it is above zero.
        /// </summary>
        private float m_AttackTimer;
        /// <summary>
        /// Seconds until the attack lands; HitEnemy fires on the frame it crosses zero, and only
        /// once, because later frames skip it while it is not above zero.
        /// </summary>
        private float m_HitTimer;
        private float m_CastTimer;
        /// <summary>
        /// IsStuned reads this; Stun keeps the longer of the current and new durations.
        /// </summary>
        private float m_StunTimer;
        /// <summary>
        /// Only half of CheckIsAIOn: the stage's switch for the role's side must be on as well.
        /// </summary>
        private bool m_bAIOn;
        /// <summary>
        /// Makes Dead run once; OnStart and DeadAnimationOff clear it.
        /// </summary>
        private bool m_bDeadDone;

        public Transform HeadPos;
        public Transform HitedFxPos;
        public Transform LifeBarPos;
        public Transform Body;
        public bool LifeBarOn = true;
        public int BlockID;
        public RoleModeSize ModelSize = RoleModeSize.Mid;
        /// <summary>
        /// Keyed by pet ID, as StageShell fills it when the hero is created.
        /// </summary>
        public Dictionary<int, PetCpt> Pets = new Dictionary<int, PetCpt>();

        /// <summary>
        /// Seconds a dead role lies before it is recycled.
        /// </summary>
        public float DeadRecycleDelay = 1.5f;

        public IRoleBehaviorData RoleBehaviorData
        {
            get { return m_RoleBehaviorData; }
            set { m_RoleBehaviorData = value; }
        }

        public RoleData RoleData
        {
            // Null when the behaviour data is not a RoleData; OnStart, AttackOnceStart and
            // HitEnemy use it without a check.
            get { return m_RoleBehaviorData as RoleData; }
        }

        public int TeamID
        {
            // Monsters are team 1, every other role type is team 0.
            get { return m_RoleBehaviorData.RoleType == RoleTypeEnum.Monster ? 1 : 0; }
        }

        public RoleCpt Enemy
        {
            get { return m_Enemy; }
        }

        /// <summary>
        /// How close the enemy must be to be hit: the shoot range for shooters, else arm's reach;
        /// both reach past the enemy's model radius.
        /// </summary>
        public float NearLimit
        {
            get
            {
                // A melee role facing an enemy with ModelRadius 0.5 and ModelScale 2 gets 1 + 0.5
                // × 2 = 2.
                float reach = m_RoleBehaviorData.FightMode == RoleFightMode.Shoot ? m_RoleBehaviorData.ShootRange : 1f;
                if (m_Enemy != null && m_Enemy.RoleBehaviorData != null)
                    reach += m_Enemy.RoleBehaviorData.ModelRadius * m_Enemy.RoleBehaviorData.ModelScale;
                return reach;
            }
        }

        public bool IsStuned
        {
            get { return m_StunTimer > 0f; }
        }

        private RoleFxCpt m_RoleFxCpt;
        public RoleFxCpt RoleFxCpt
        {
            get
            {
                // Found or added on first use, then cached.
                if (m_RoleFxCpt == null)
                {
                    m_RoleFxCpt = GetComponent<RoleFxCpt>();
                    if (m_RoleFxCpt == null)
                        m_RoleFxCpt = gameObject.AddComponent<RoleFxCpt>();
                }
                return m_RoleFxCpt;
            }
        }

        private AnimationCpt m_Animation;
        protected AnimationCpt cptAnimation
        {
            // Cached after the first lookup; it may still be null, hence the checks before each
            // use.
            get { return m_Animation ?? (m_Animation = GetComponent<AnimationCpt>()); }
        }

        public virtual void OnStart()
        {
            m_Enemy = null;
            m_AttackTimer = 0f;
            m_HitTimer = 0f;
            m_CastTimer = 0f;
            m_StunTimer = 0f;
            m_bDeadDone = false;
            if (HeadPos == null) HeadPos = transform;
            if (HitedFxPos == null) HitedFxPos = transform;
            // Falls back to HeadPos, so it must come after HeadPos's own fallback.
            if (LifeBarPos == null) LifeBarPos = HeadPos;
            RoleData.SetRoleCpt(this);
            ShowBody();
            if (cptAnimation != null)
            {
                // A role reused from the pool would otherwise start lying down or running.
                cptAnimation.ToggleAnimation(AnimationTypeEnum.Dead, false);
                cptAnimation.ToggleAnimation(AnimationTypeEnum.Run, false);
            }
            if (LifeBarOn)
            {
                // The HUD makes the role's bar once; a role taken again from its pool keeps it.
                UHUD.UHUDLifeBar hud = m_LifeBar == null ? UnityEngine.Object.FindObjectOfType<UHUD.UHUDLifeBar>() : null;
                if (hud != null)
                    hud.NewLifeBar(this, true);
                else
                    SetLifeBar(true);
            }
        }

        public void StartAI()
        {
            m_bAIOn = true;
            // Expects an AICpt on the same object.
            GetComponent<IxdeZo.AI.AICpt>().OnStart();
        }

        public void StopAI()
        {
            m_bAIOn = false;
        }

        /// <summary>
        /// The AI acts only while its own switch and the stage's switch for its side are on.
        /// </summary>
        public bool CheckIsAIOn()
        {
            if (!m_bAIOn)
                return false;
            StageShell shell = Singleton<StageShell>.Instance;
            return TeamID == 0 ? shell.HeroAIOn : shell.MonsterAIOn;
        }

        public void SetEnemy(RoleCpt enemy)
        {
            m_Enemy = enemy;
            // The enemy goes to the behaviour data and to every pet, so the pets share the role's
            // target.
            m_RoleBehaviorData.SetEnemy(enemy);
            foreach (PetCpt pet in Pets.Values)
            {
                pet.SetEnemy(enemy);
            }
        }

        public void SetLifeBar(bool on)
        {
            LifeBarOn = on;
            // The event carries the role under the key "role", the same shape StageShell reads
            // from RoleDead.
            Singleton<MessageManager>.Instance.CastEvent("Stage", on ? "LifeBarOn" : "LifeBarOff", RoleHash("role", this));
        }

        private UHUD.ULifeBar m_LifeBar;

        /// <summary>
        /// The HUD hands the role its life bar, which then shows.
        /// </summary>
        public void SetLifeBar(UHUD.ULifeBar lifeBar)
        {
            m_LifeBar = lifeBar;
            SetLifeBar(true);
        }

        private static System.Collections.Hashtable RoleHash(string key, object value)
        {
            System.Collections.Hashtable hash = new System.Collections.Hashtable();
            hash[key] = value;
            return hash;
        }

        public void StartMove()
        {
            if (cptAnimation != null)
            {
                cptAnimation.ToggleAnimation(AnimationTypeEnum.Atk, false);
                cptAnimation.ToggleAnimation(AnimationTypeEnum.Run, true);
                // The run animation plays at the role's move speed.
                cptAnimation.SetAnimationSpeed(AnimationTypeEnum.Run, m_RoleBehaviorData.MoveSpeed);
            }
        }

        public void StopMove()
        {
            if (cptAnimation != null)
                cptAnimation.ToggleAnimation(AnimationTypeEnum.Run, false);
        }

        /// <summary>
        /// One attack: it lasts the role's attack interval, and lands halfway through.
        /// </summary>
        public void AttackOnceStart()
        {
            m_AttackTimer = m_RoleBehaviorData.AttackInterval;
            // An interval of 1.2 gives an attack of 1.2 s that lands at 0.6 s.
            m_HitTimer = m_RoleBehaviorData.AttackInterval * 0.5f;
            // The crit only picks the animation here; HitEnemy reads RoleData.IsCrit when the
            // attack lands.
            bool crit = RoleData.RollCrit();
            if (cptAnimation != null)
            {
                cptAnimation.SetAtkInterval(m_RoleBehaviorData.AttackInterval);
                cptAnimation.ToggleAnimation(crit ? AnimationTypeEnum.Crit : AnimationTypeEnum.Atk, true);
            }
        }

        public void AttackOnceEnd()
        {
            // Zeroing the hit timer too cancels a hit that has not landed yet.
            m_AttackTimer = 0f;
            m_HitTimer = 0f;
            if (cptAnimation != null)
                cptAnimation.ToggleAnimation(AnimationTypeEnum.Atk, false);
        }

        public bool InAttacking()
        {
            return m_AttackTimer > 0f;
        }

        public bool IsCastingSkill()
        {
            return m_CastTimer > 0f;
        }

        /// <summary>
        /// Casts a skill if its cooldown is over: the cast takes the skill's cast time, the
        /// cooldown starts again, and the skill hits the enemies in its range. Returns false, doing
        /// nothing, while the cooldown runs or the role cannot act.
        /// </summary>
        public bool TriggerSkill(RoleSkillData skillData)
        {
            // A skill on cooldown, a dead role or a stunned one leaves every timer and the
            // cooldown untouched.
            if (skillData == null || skillData.SkillCDRemain > 0f || !m_RoleBehaviorData.ALive || IsStuned)
            {
                return false;
            }
            Config.SkillBehaviorData behavior = Config.Instance.GetSkillBehaviorData(skillData.SkillBaseData.SkillEffect);
            // Without a behaviour entry the cast lasts 0.5 s and reaches 4 units.
            float castTime = behavior != null ? behavior.CastTime : 0.5f;
            float range = behavior != null ? behavior.SkillRange : 4f;
            // The floor keeps even a zero cast time above zero, so Update still sees the timer
            // cross zero and ends the skill animation.
            m_CastTimer = Mathf.Max(castTime, 0.01f);
            // The cooldown restarts at SkillCDInGame, at least 0.1 s.
            skillData.SkillCDRemain = skillData.SkillCDInGame;
            if (cptAnimation != null)
                cptAnimation.TriggerAnimation(AnimationTypeEnum.Cast, behavior != null ? behavior.AnimationID : 1, castTime);
            IRoleManagerLogic logic = Singleton<StageShell>.Instance.RoleManagerLogic;
            // The caster gets the skill's effect on itself first, then each enemy within range
            // around this role gets a hit.
            logic.ProcessSkillSelf(new SkillMessage("SkillMessage", this, this, skillData));
            List<RoleCpt> roles;
            if (RoleManager.Instance.HasEnemyInRange(this, range, out roles, false))
            {
                foreach (RoleCpt role in roles)
                {
                    logic.ProcessSkillHit(new SkillMessage("SkillMessage", this, role, skillData));
                }
            }
            return true;
        }

        public void Stun(float seconds)
        {
            // With 2 s of stun left, Stun(1) keeps 2 s; Stun(3) raises it to 3 s.
            m_StunTimer = Mathf.Max(m_StunTimer, seconds);
            if (cptAnimation != null)
                cptAnimation.ToggleAnimation(AnimationTypeEnum.Stuned, true);
        }

        protected virtual void Update()
        {
            if (m_RoleBehaviorData == null)
                return;
            float dt = Time.deltaTime;
            // Cooldowns tick every frame, whatever the stun, cast or attack state.
            foreach (RoleSkillData skill in m_RoleBehaviorData.Skills)
            {
                if (skill.SkillCDRemain > 0f)
                    skill.SkillCDRemain = Mathf.Max(0f, skill.SkillCDRemain - dt);
            }
            if (m_CastTimer > 0f)
            {
                m_CastTimer -= dt;
                // The skill animation ends on the frame the cast timer reaches zero.
                if (m_CastTimer <= 0f && cptAnimation != null)
                    cptAnimation.SkillAnimationEnd();
            }
            if (m_StunTimer > 0f)
            {
                m_StunTimer -= dt;
                if (m_StunTimer <= 0f && cptAnimation != null)
                    cptAnimation.ToggleAnimation(AnimationTypeEnum.Stuned, false);
            }
            if (m_AttackTimer > 0f)
            {
                // The hit timer is lowered before the attack timer, so with an interval of 1 the
                // hit lands once about 0.5 s has passed and the attack ends at about 1 s.
                if (m_HitTimer > 0f)
                {
                    m_HitTimer -= dt;
                    if (m_HitTimer <= 0f)
                        HitEnemy();
                }
                m_AttackTimer -= dt;
            }
        }

        /// <summary>
        /// The attack lands: shooters send a bullet, the others hit at once.
        /// </summary>
        protected virtual void HitEnemy()
        {
            // A missing, inactive or dead enemy takes no hit, but the attack still runs its full
            // time.
            if (m_Enemy == null || !m_Enemy.gameObject.activeSelf || !m_Enemy.RoleBehaviorData.ALive)
                return;
            if (m_RoleBehaviorData.FightMode == RoleFightMode.Shoot)
            {
                // The bullet is taken from the pool by the role's name followed by "Bullet".
                GameObject bullet = GameObjectLib<IxdeZo.Misc.BulletObjLib>.Instance.Apply(m_RoleBehaviorData.RoleName + "Bullet");
                IxdeZo.BulletTrack.ParabolaTrack track = bullet.GetComponent<IxdeZo.BulletTrack.ParabolaTrack>();
                if (track != null)
                {
                    bullet.transform.position = HitedFxPos.position;
                    track.Initialize(m_Enemy, this, RoleData.IsCrit);
                    return;
                }
                // A bullet without a ParabolaTrack goes back to its pool and the hit lands at
                // once, as for melee.
                GameObjectLib<IxdeZo.Misc.BulletObjLib>.Instance.Recycle(bullet.name, bullet);
            }
            // A single target with an empty list of further targets and a multiplier of 1.
            Singleton<StageShell>.Instance.RoleManagerLogic.ProcessHit(new HitMessage("HitMessage", this, m_Enemy, new List<RoleCpt>(), RoleData.IsCrit, 1f));
        }

        public void HideBody()
        {
            if (Body != null)
                Body.gameObject.SetActive(false);
        }

        public void ShowBody()
        {
            if (Body != null)
                Body.gameObject.SetActive(true);
        }

        /// <summary>
        /// Real death: the death animation plays, the life bar goes, and after a while the role is
        /// recycled, once.
        /// </summary>
        public virtual void Dead()
        {
            if (m_bDeadDone)
                return;
            m_bDeadDone = true;
            // Clearing the attack and cast timers stops a pending hit or skill end from firing
            // after death.
            AttackOnceEnd();
            m_CastTimer = 0f;
            if (cptAnimation != null)
                cptAnimation.ToggleAnimation(AnimationTypeEnum.Dead, true);
            SetLifeBar(false);
            // StageShell listens for this and handles the fall of the main hero.
            Singleton<MessageManager>.Instance.CastEvent("Stage", "RoleDead", RoleHash("role", this));
            // Recycle runs after DeadRecycleDelay, 1.5 s unless changed.
            Invoke("Recycle", DeadRecycleDelay);
        }

        /// <summary>
        /// Fake death: the role lies down but stays, waiting to be reborn.
        /// </summary>
        public void FakeDead()
        {
            // Unlike Dead, it leaves the guard, cast, life bar and recycling alone, so the role
            // can get up again.
            AttackOnceEnd();
            if (cptAnimation != null)
                cptAnimation.ToggleAnimation(AnimationTypeEnum.Dead, true);
        }

        public void DeadAnimationOff()
        {
            // Clearing the guard lets Dead run again after a rebirth.
            m_bDeadDone = false;
            if (cptAnimation != null)
                cptAnimation.ToggleAnimation(AnimationTypeEnum.Dead, false);
        }

        public virtual void Recycle()
        {
            // A role whose object is inactive is left as it is.
            if (!gameObject.activeSelf)
                return;
            // Looping over a copy keeps the loop valid even if a pet's Recycle changes Pets.
            foreach (PetCpt pet in new List<PetCpt>(Pets.Values))
            {
                pet.Recycle();
            }
            Pets.Clear();
            SetLifeBar(false);
            RoleManager.Instance.RecycleRole(this);
        }
    }
}
