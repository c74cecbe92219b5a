/*
 * Drives one role's behaviour each frame through a BoBShell state machine, for the main hero,
 * follower heroes and monsters alike. OnStart wires a different set of transitions and check,
 * enter, keep and leave callbacks for each kind of role, and Update ticks the machine only while
 * the stage is playing. The main hero also sequences room progress: when no enemies remain,
 * checkIntoMoveToNext picks one stage outcome from StageShell flags and starts a coroutine that
 * teleports the party, spawns a boss or walks to the next room. The pendingClearStage flag is
 * shared between these coroutines and the move check, so a new outcome cannot start while one is
 * still running. Followers read the main hero's CurrentState to decide when to follow, fight or
 * recycle.
 */
namespace IxdeZo.AI
{
    using UnityEngine;
    using IxdeZo;
    using IxdeZo.Map;
    using IxdeZo.DataInterface;
    using IxdeZo.Misc;
    using IxdeZo.Utils;
    using IxdeZo.Role;
    using IxdeZo.Camera;
    using IxdeZo.Animation;
    using IxdeZo.Stage;
    using IxdeZo.Data;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using DG.Tweening;
    using System.Linq;

    public class AICpt : MonoBehaviour
    {
        /// <summary>
        /// States the machine can be in; which of them a role can actually reach depends on the
        /// transitions opened for its role kind in initStateMachine.
        /// </summary>
        public enum State
        {
            Idle,
            MoveToNextBlock,
            MoveToEnemy,
            Follow,
            NearEnemy,
            AIAttack,      //一段攻击
            PlayerSkill,   //玩家放技能
            Stuned,
            Show,
            Dead,
        }
	
        private MoveCpt m_cptMoveInner = null;
        /// <summary>
        /// Caches the MoveCpt on first use; if GetComponent finds none, the field stays null and
        /// the lookup is tried again on the next access.
        /// </summary>
        MoveCpt cptMove
        {
            get
            {
                if (m_cptMoveInner == null)
                {
                    m_cptMoveInner = GetComponent<MoveCpt>();
                }
                return m_cptMoveInner;
            }
        }

        private NearMoveCpt m_cptNearMoveInner = null;
        NearMoveCpt cptNearMove
        {
            get
            {
                if (m_cptNearMoveInner == null)
                {
                    m_cptNearMoveInner = GetComponent<NearMoveCpt>();
                }
                return m_cptNearMoveInner;
            }
        }

        private RoleCpt m_cptRoleInnder;
        RoleCpt cptRole
        {
            get
            {
                if (m_cptRoleInnder == null)
                    m_cptRoleInnder = gameObject.GetComponent<RoleCpt>();
                return m_cptRoleInnder;
            }
        }

        private RotationCpt m_cptRotation = null;
        RotationCpt cptRotation
        {
            get
            {
                if (m_cptRotation == null)
                {
                    m_cptRotation = GetComponent<RotationCpt>();
                }
                return m_cptRotation;
            }
        }

		private AnimationCpt m_cptAnimation = null;
		AnimationCpt cptAnimation
		{
			get
			{
                if (m_cptAnimation == null)
				{
					m_cptAnimation = GetComponent<AnimationCpt>();
				}
				return m_cptAnimation;
			}
		}

        private HeroCamera m_heroCameraInnder;
        /// <summary>
        /// Needs an active scene object named exactly "HeroCamera"; GameObject.Find returns null
        /// otherwise and the GetComponent call then throws.
        /// </summary>
        HeroCamera heroCamera
        {
            get
            {
                if (m_heroCameraInnder == null)
                {
                    m_heroCameraInnder = GameObject.Find("HeroCamera").GetComponent<HeroCamera>();
                }
                return m_heroCameraInnder;
            }
        }

		/// <summary>
		/// The machine that holds the current State and calls the callbacks registered in
		/// initStateMachine; its Update is driven from ThinkEnemy.
		/// </summary>
		private BoBShell.Utils.StateMachine<State> m_StateMachine = new BoBShell.Utils.StateMachine<State>();
		/// <summary>
		/// Public copy of the state, refreshed in ThinkEnemy before the machine updates, so it
		/// shows the state from before this frame's update; follower heroes read it from the main
		/// hero.
		/// </summary>
		public State CurrentState;

		private bool m_bArriveNextBlock = false;
		/// <summary>
		/// Set by onArriveRoom when MoveAPI reports room entry and cleared on leaving a room or
		/// starting a fresh walk; it both ends MoveToNextBlock and allows a search in
		/// checkIntoMoveToEnemy.
		/// </summary>
		private bool m_bArriveExit = false;
		private bool m_bArriveEntry = false;

		private AICpt _followTargetAI;

		/// <summary>
		/// Target chosen by checkIntoMoveToEnemy for the long walk toward the nearest enemy.
		/// </summary>
		private RoleCpt m_EnemyTarget;
		/// <summary>
		/// Enemy being approached or fought once in NearEnemy range; it stays the same until it
		/// dies or drops out of the in-range list.
		/// </summary>
		private RoleCpt m_EnemyNear;
		/// <summary>
		/// Set when leaving PlayerSkill so the main hero looks for the nearest enemy again; cleared
		/// when that search finds nothing or when a fresh walk to the next room starts.
		/// </summary>
		private bool m_bAfterSkill = false;

		public bool OnFriendHeroCreate = false;	//是否以及产生过伙伴
		/// <summary>
		/// While true, checkIntoMoveToNext returns false at once; each stage-clear, jump and boss
		/// coroutine sets it at its start and clears it at its end.
		/// </summary>
		public bool pendingClearStage = false;	//是否可以清除怪物
		public bool WaitingBoss = false;	//boss倒数
        /// <summary>
        /// Makes a ghost follower call Recycle only once; InitState resets it.
        /// </summary>
        private bool isRecycle = false;

        /// <summary>
        /// Distance at which an enemy counts as near: 2 for the main hero and for non-hero roles,
        /// 3.5 for follower heroes.
        /// </summary>
        private float m_NearRange { get 
            {
                if (cptRole.RoleBehaviorData.RoleType == RoleTypeEnum.Hero)
                {
                    if ((cptRole as Hero).IsMainHero)
                        return 2f;
                    else
                        return 3.5f;
                }
                else
                    return 2f;
            } }

        /// <summary>
        /// Builds the machine first, then for the main hero only binds the MoveAPI room callbacks
        /// and sets its move speed from role data and the config multiplier, then resets to Idle.
        /// </summary>
        public void	OnStart()
		{
			initStateMachine();

            if (cptRole.RoleBehaviorData.RoleType == RoleTypeEnum.Hero && (cptRole as Hero).IsMainHero)
            {
                // Plain assignment, so the main hero's handlers replace whatever MoveAPI held
                // before.
                MoveAPI.OnEnterRoom = onArriveRoom;
                MoveAPI.OnExitCurrentRoom = onLeaveRoom;
                cptMove.speed = cptRole.RoleBehaviorData.MoveSpeed * Config.Instance.m_Role.MoveSpeedMultiply; ;
            }

			InitState();
		}

		private void Update()
		{
            // The machine is not ticked while the stage is not playing, so no checks, keeps or
            // transitions happen then.
            if (Singleton<StageShell>.Instance.Playing)
            {
                Think();
            }
		}

        /// <summary>
        /// Disabling the component drops both enemy targets and stops movement, so a re-enabled
        /// role starts again from Idle.
        /// </summary>
        void OnDisable()
        {
            InitState();
        }

		public void	InitState()
		{
			// ForceState sets Idle directly instead of going through one of the opened
			// transitions.
			m_StateMachine.ForceState = State.Idle;
			m_EnemyNear = null;
            m_EnemyTarget = null;
            isRecycle = false;
			if (cptMove != null)
			{
				cptMove.StopMove();
			}
		}

		/// <summary>
		/// Callback handed to cptMove.Move2Target; it only sets the flag if the machine is in
		/// MoveToNextBlock at the moment of arrival.
		/// </summary>
		private void onReachTarget()
		{
			if (m_StateMachine.State == State.MoveToNextBlock)
			{
				m_bArriveNextBlock = true;
			}
		}

		private void onArriveRoom()
		{
			m_bArriveEntry = true;
		}
		
		/// <summary>
		/// Runs when MoveAPI reports leaving the current room: for a hero in a Normal stage it
		/// triggers RoleBuffManager.TriggerRestoreToFull with 0.4, and then it always tells
		/// StageShell that enemies can be born.
		/// </summary>
		private void onLeaveRoom()
		{
            m_bArriveEntry = false;
            if (cptRole.RoleBehaviorData.RoleType == RoleTypeEnum.Hero && Singleton<StageShell>.Instance.CurrentStageType == StageShell.StageType.Normal)
            {
                MonoSingleton<RoleBuffManager>.Instance.TriggerRestoreToFull(cptRole, 0.4f);
            }
            Singleton<StageShell>.Instance.OnEnemyBorn();
        }

		/// <summary>
		/// Registers the allowed transitions and callbacks. Only the main hero gets the
		/// MoveToNextBlock and MoveToEnemy routes, only followers get Follow, and every role gets
		/// the shared Idle, NearEnemy, AIAttack, PlayerSkill, Stuned and Dead wiring. The number
		/// given with each check event goes to the state machine and ranges here from 0 for Idle to
		/// 101 for ghost Follow.
		/// </summary>
		private void initStateMachine()
		{
			m_StateMachine.Clear();

			m_StateMachine.ParentGO = gameObject;

			// The first two branches compare the exact type with typeof(Hero), while the NearEnemy
			// wiring below uses "is Hero", so a subclass of Hero would get hero NearEnemy checks
			// but neither the main-hero nor the follower routes.
			if (cptRole.GetType() == typeof(Hero) && (cptRole as Hero).IsMainHero)//主英雄状态转移
			{
				//idle->moveNext->idle
				m_StateMachine.OpenTransition(State.Idle, State.MoveToNextBlock, null);
				m_StateMachine.OpenTransition(State.MoveToNextBlock, State.Idle, null);
			
				//moveNext -> moveEnemy
				m_StateMachine.OpenTransition(State.MoveToNextBlock, State.MoveToEnemy, null);
				
				//idle->moveEnemy ->idle
				m_StateMachine.OpenTransition(State.Idle, State.MoveToEnemy, null);
				m_StateMachine.OpenTransition(State.MoveToEnemy, State.Idle, null);
				
				//moveEnemy->nearEnemy
				m_StateMachine.OpenTransition(State.MoveToEnemy, State.NearEnemy, null);
				m_StateMachine.OpenTransition(State.MoveToEnemy, State.Dead, null);
				m_StateMachine.OpenTransition(State.MoveToEnemy, State.Stuned, null);
			
				m_StateMachine.OpenTransition(State.MoveToNextBlock, State.Dead, null);

				m_StateMachine.SetCheckEvent(State.MoveToEnemy, checkIntoMoveToEnemy, 0.8f);
                m_StateMachine.SetCheckEvent(State.MoveToNextBlock, checkIntoMoveToNext, 0.5f);

				m_StateMachine.SetEnterEvent(State.MoveToEnemy, onEnterMoveToEnemy);
				m_StateMachine.SetEnterEvent(State.MoveToNextBlock, onEnterMoveToNext);
	            
				m_StateMachine.SetKeepEvent(State.MoveToEnemy, keepMoveToEnemy);
				m_StateMachine.SetKeepEvent(State.MoveToNextBlock, keepMoveToNext);
			}
			else if (cptRole.GetType() == typeof(Hero) && !(cptRole as Hero).IsMainHero)//伙伴
			{
				//idle->follow
				m_StateMachine.OpenTransition(State.Idle, State.Follow, null);
				m_StateMachine.OpenTransition(State.Follow, State.Idle, null);
				m_StateMachine.OpenTransition(State.Follow, State.Dead, null);
				m_StateMachine.OpenTransition(State.Follow, State.NearEnemy, null);

				// Ghost followers register Follow with 101 instead of 0.8, the largest number in
				// this method, above Dead's 100.
				if ((cptRole as Hero).IsGhostHero)
				{
					m_StateMachine.SetCheckEvent(State.Follow, checkIntoFollow, 101);
				}
				else
				{
                    m_StateMachine.SetCheckEvent(State.Follow, checkIntoFollow, 0.8f);
				}
				m_StateMachine.SetKeepEvent(State.Follow, keepFollow);

				// The follow target is captured once here, so a later change of main hero does not
				// reach this reference unless OnStart runs again; it also needs the main hero to
				// exist when a follower starts.
				_followTargetAI = IxdeZo.Utils.Singleton<RoleManager>.Instance.MainHero().GetComponent<AICpt>();
			}

			//dead
			m_StateMachine.OpenTransition(State.Dead, State.Idle, null);
			
			//player skill
			m_StateMachine.OpenTransition(State.AIAttack, State.PlayerSkill, null);
			m_StateMachine.OpenTransition(State.Idle, State.PlayerSkill, null);
			m_StateMachine.OpenTransition(State.PlayerSkill, State.Idle, null);
			m_StateMachine.OpenTransition(State.MoveToEnemy, State.PlayerSkill, null);
			m_StateMachine.OpenTransition(State.NearEnemy, State.PlayerSkill, null);
			m_StateMachine.OpenTransition(State.MoveToNextBlock, State.PlayerSkill, null);
			m_StateMachine.OpenTransition(State.PlayerSkill, State.Dead, null);
			m_StateMachine.OpenTransition(State.PlayerSkill, State.Stuned, null);
			
			//idle<->nearEnemy
            m_StateMachine.OpenTransition(State.Idle, State.NearEnemy, onIdleToNearEnemy);
            m_StateMachine.OpenTransition(State.NearEnemy, State.Idle, onNearEnemyToIdle);
			
			//aiAttack<->idle
            m_StateMachine.OpenTransition(State.AIAttack, State.Idle,onAIAttackToIdle);
			
			//idle<->aiattack
			m_StateMachine.OpenTransition(State.Idle, State.AIAttack, null);
			m_StateMachine.OpenTransition(State.NearEnemy, State.AIAttack, null);
	
			//idle<->dead
			m_StateMachine.OpenTransition(State.Idle, State.Dead, null);
			m_StateMachine.OpenTransition(State.NearEnemy, State.Dead, null);
			m_StateMachine.OpenTransition(State.AIAttack, State.Dead, null);

			//stune
			m_StateMachine.OpenTransition(State.Stuned, State.Idle, null);
			m_StateMachine.OpenTransition(State.Stuned, State.Dead, null);
			
			//idle<->stun
			m_StateMachine.OpenTransition(State.Idle, State.Stuned, null);
			m_StateMachine.OpenTransition(State.NearEnemy, State.Stuned, null);
			m_StateMachine.OpenTransition(State.AIAttack, State.Stuned, null);
		
			//skill event
			m_StateMachine.SetCheckEvent(State.PlayerSkill, checkIntoPlayerSkill, 4);
			
			m_StateMachine.SetCheckEvent(State.AIAttack, checkIntoAIAttack, 3);
			m_StateMachine.SetCheckEvent(State.Idle, checkIntoIdle, 0);
			m_StateMachine.SetCheckEvent(State.Stuned, checkIntoStuned, 5);
			
			//dead event
			m_StateMachine.SetCheckEvent(State.Dead, checkIntoDead, 100);
			
			//enter, leave event
			m_StateMachine.SetEnterEvent(State.AIAttack, onEnterAIAttack);
			m_StateMachine.SetEnterEvent(State.PlayerSkill, onEnterPlayerSkill);
			m_StateMachine.SetEnterEvent(State.NearEnemy, onEnterNearEnemy);
			m_StateMachine.SetEnterEvent(State.Dead, onEnterDead);
			m_StateMachine.SetEnterEvent(State.Idle, onEnterIdle);
	       
			m_StateMachine.SetLeaveEvent(State.AIAttack, onLeaveAIAttack);
			m_StateMachine.SetLeaveEvent(State.NearEnemy, onLeaveNearEnemy);
			m_StateMachine.SetLeaveEvent(State.PlayerSkill, onLeavePlayerSkill);
			
			//keep event
			m_StateMachine.SetKeepEvent(State.AIAttack, keepAIAttack);
			m_StateMachine.SetKeepEvent(State.PlayerSkill, keepSkill);
			m_StateMachine.SetKeepEvent(State.Stuned, keepStuned);
			
			//nearEnemy event
			if (cptRole is Hero)
			{
                if ((cptRole as Hero).IsMainHero)
                {
                    m_StateMachine.SetCheckEvent(State.NearEnemy, checkIntoNearEnemy, 2f);
                }
                else
                {
                    m_StateMachine.SetCheckEvent(State.NearEnemy, followCheckIntoNearEnemy, 2f);
                }
				m_StateMachine.SetKeepEvent(State.NearEnemy, keepNearEnemy);
			}
			else
			{	
				m_StateMachine.SetCheckEvent(State.NearEnemy, monsterCheckIntoNearEnemy, 2f);
				m_StateMachine.SetKeepEvent(State.NearEnemy, monsterKeepNearEnemy);
			}
		}
		
		private void onEnterMoveToNext()
		{
		}
		
		private void onEnterMoveToEnemy()
		{
		}

        /// <summary>
        /// For monsters this is true while the player's role is attacking or casting a skill, which
        /// lets monsters engage without an enemy in range; for any other role type it is always
        /// true.
        /// </summary>
        bool m_bHeroAttacking
        {
            get
            {
                if (cptRole.RoleBehaviorData.RoleType == RoleTypeEnum.Monster)
                {
                    return (RoleManager.Instance.Me.InAttacking() || RoleManager.Instance.Me.IsCastingSkill());
                }
                return true;
            }
        }
		/// <summary>
		/// Enabled only after room entry, after a player skill, or after a friend hero was created.
		/// It picks the nearest enemy by squared distance, which keeps the same order as true
		/// distance without a square root: enemies at 3 and 4 units give 9 and 16, so the first is
		/// chosen. Then it starts Move2Target toward it.
		/// </summary>
		private bool checkIntoMoveToEnemy()
		{
			if (cptRole.CheckIsAIOn() == false)
			{
				return false;
			}

			if (m_bArriveEntry || m_bAfterSkill || OnFriendHeroCreate)
			{
				List<RoleCpt> roles = RoleManager.Instance.GetAllEnemy(cptRole);

				Vector3 myPos = transform.position;
				// Start value large enough that any enemy within 100000 units beats it on the
				// first comparison.
				float minDist = 10000000000f;
				RoleCpt t_EnenmyTarget = null;
				foreach (RoleCpt r in roles)
				{
					Vector3 p = r.transform.position;
					float d = (myPos - p).sqrMagnitude;
					if (d < minDist)
					{
						minDist = d;
						t_EnenmyTarget = r;
					}
				}
				
				if (t_EnenmyTarget != null)
				{
					m_EnemyTarget = t_EnenmyTarget;
					cptRole.StartMove();
					// Rotation is switched off while MoveCpt walks the route; the NearEnemy checks
					// switch it back on.
					cptRotation.enabled = false;
					
					cptMove.Move2Target(m_EnemyTarget.transform, 0.3f, onReachTarget);
					if (cptRole.RoleBehaviorData.RoleType == RoleTypeEnum.Hero && (cptRole as Hero).IsMainHero)
					{
						heroCamera.TheaterModeOff();
					}
					return true;
				}
				else
				{
					// Nothing to chase, so both triggers are cleared and a search is not tried
					// again until a new skill or friend-hero event; m_bArriveEntry is left as it
					// is.
					m_bAfterSkill = false;
					OnFriendHeroCreate = false;
				}
			}

			return false;
		}

		/// <summary>
		/// Stays in MoveToEnemy while the target is still in the enemy list and at least
		/// m_NearRange away: a main hero 2.5 units from its target keeps walking, at 1.9 it returns
		/// false.
		/// </summary>
		private bool keepMoveToEnemy()
		{
			if (cptRole.CheckIsAIOn() == false)
			{
				return false;
			}

            List<RoleCpt> roles = RoleManager.Instance.GetAllEnemy(cptRole);
            if (roles.Contains(m_EnemyTarget))
            {
                float dis = (m_EnemyTarget.transform.position - transform.position).magnitude;
                if (dis >= m_NearRange)
                    return true;
            }
            return false;
		}

		/// <summary>
		/// Runs only when no enemies remain. The else-if chain picks the first StageShell flag that
		/// is set, clears it and starts that outcome. The two monster-group branches fall through
		/// to the boss or next-room logic below. Otherwise it waits for a boss when a boss is
		/// pending and its intro flag is set, jumps when blink is ready, resumes an interrupted
		/// walk, or starts a fresh walk to the next room.
		/// </summary>
		private bool checkIntoMoveToNext()
		{
			if (pendingClearStage || cptRole.CheckIsAIOn() == false)
			{
				return false;
			}

            List<RoleCpt> roles = RoleManager.Instance.GetAllEnemy(cptRole);
			
			if (roles.Count == 0)
			{
				if (Singleton<StageShell>.Instance.m_FightingSecretBoss)
				{
					Singleton<StageShell>.Instance.m_FightingSecretBoss = false;
					pendingClearStage = true;
					// The numbers passed to ProcessStageClear select its branch: 1 boss, 2 dungeon
					// boss, 3 PVP, 4 secret boss, 5 enter secret, 6 leave secret, 7 guild boss, 9
					// world boss.
					StartCoroutine(ProcessStageClear(4));

					return false;
				}
				else if (Singleton<StageShell>.Instance.m_InvadingGhostEnemey)
				{
					Singleton<StageShell>.Instance.m_InvadingGhostEnemey = false;
					// Invoke finds the method by its name string, so renaming InvadeFightWin
					// without updating this string silently stops the win from being reported.
					Invoke("InvadeFightWin", 0.7f);

                    if (Singleton<StageShell>.Instance.PendingAnyBoss)
                        Singleton<StageShell>.Instance.ShowBossIntroFlag = true;

					return false;
				}
				else if (Singleton<StageShell>.Instance.m_DefendingGhostEnemey)
				{
					Singleton<StageShell>.Instance.m_DefendingGhostEnemey = false;
					Invoke("InvadeDefendWin", 0.7f);

                    if (Singleton<StageShell>.Instance.PendingAnyBoss)
                        Singleton<StageShell>.Instance.ShowBossIntroFlag = true;

					return false;
				}
				else if (Singleton<StageShell>.Instance.m_FightingPVPEnemey)
				{
					Singleton<StageShell>.Instance.m_FightingPVPEnemey = false;
					pendingClearStage = true;
					StartCoroutine(ProcessStageClear(3));
					
					return false;
				}
				else if (Singleton<StageShell>.Instance.m_FightingDungeonBoss)
				{
					Singleton<StageShell>.Instance.m_FightingDungeonBoss = false;
					pendingClearStage = true;
					StartCoroutine(ProcessStageClear(2));
					
					return false;
				}
				else if (Singleton<StageShell>.Instance.m_FightingGuildBoss)
				{
					Singleton<StageShell>.Instance.m_FightingGuildBoss = false;
					pendingClearStage = true;
					StartCoroutine(ProcessStageClear(7));
					
					return false;
				}
				else if (Singleton<StageShell>.Instance.m_FightingBoss)
				{
					Singleton<StageShell>.Instance.m_FightingBoss = false;
					pendingClearStage = true;
					StartCoroutine(ProcessStageClear(1));

					return false;
				}
                else if (Singleton<StageShell>.Instance.m_FightingWorldBoss)
                {
                    Singleton<StageShell>.Instance.m_FightingWorldBoss = false;
                    pendingClearStage = true;
                    StartCoroutine(ProcessStageClear(9));

                    return false;
                }
				else if (Singleton<StageShell>.Instance.m_pendingStartSecret &&
					Singleton<StageShell>.Instance.PendingAnyBoss == false)
				{
					Singleton<StageShell>.Instance.m_pendingStartSecret = false;
					Singleton<StageShell>.Instance.CurrentStageType = StageShell.StageType.Secret;
					
					pendingClearStage = true;
					StartCoroutine(ProcessStageClear(5));

					return false;
				}
				
				else if (Singleton<StageShell>.Instance.m_PendingExitSecrect)
				{
					Singleton<StageShell>.Instance.m_PendingExitSecrect = false;
					pendingClearStage = true;
					
					// A secret boss flag still set here means the fight is ended through
					// SecretStageManager before leaving.
					if (Singleton<StageShell>.Instance.m_FightingSecretBoss)
					{
						global::Singleton<SecretStageManager>.Instance.OnSecretBossClear();
						Singleton<StageShell>.Instance.m_FightingSecretBoss = false;
					}
					
					StartCoroutine(ProcessStageClear(6));
					
					return false;
				}
				
				else if (Singleton<StageShell>.Instance.m_FightingMonsterGroup)
				{
					Singleton<StageShell>.Instance.m_FightingMonsterGroup = false;
					global::Singleton<MessageManager>.Instance.CastEvent("Stage", "ClearMonsterGroup");
				}
				else if (Singleton<StageShell>.Instance.m_FightingSecretMonsterGroup)
				{
					Singleton<StageShell>.Instance.m_FightingSecretMonsterGroup = false;
					global::Singleton<MessageManager>.Instance.CastEvent("Stage", "ClearSecretMonsterGroup");
					global::Singleton<SecretStageManager>.Instance.OnSecretMonsterClear();
				}

				// pendingClearStage blocks further passes until ProcessWaitForBoss clears it,
				// after about 3.2 seconds.
				if (Singleton<StageShell>.Instance.PendingAnyBoss && Singleton<StageShell>.Instance.ShowBossIntroFlag)
				{
					pendingClearStage = true;

					StartCoroutine(ProcessWaitForBoss());

					return false;
				}
				else
				{
					if (Singleton<StageShell>.Instance.PendingAnyBoss)
					{
						// Countdown is 0 when a boss is pending and 1 otherwise; it is set before
						// OnGotoNextRoom runs.
						Singleton<StageShell>.Instance.m_PendingBossCountDown = 0;
					}
					else
					{
						Singleton<StageShell>.Instance.m_PendingBossCountDown = 1;
					}
					Singleton<StageShell>.Instance.OnGotoNextRoom();
					
					// When blink is ready, the walk is replaced by the teleport coroutine and the
					// machine stays where it is.
					if (MonoSingleton<RoleBuffManager>.Instance.IsBlinkReady())
					{
                        StartCoroutine(ProcessJumpToNext());
	
						return false;
					}
					
					cptRole.StartMove();
					// An enemy spawn still pending means a walk was started and then paused, for
					// example by checkIntoPlayerSkill, so the route is resumed instead of rebuilt.
					if (Singleton<StageShell>.Instance.m_PendingEnemyBorn)
					{
						cptMove.ResumeMove();
						MoveAPI.ResumeMoveToNext(cptMove);
	
						cptRotation.enabled = false;
						return true;
					}
					else
					{
						m_bArriveEntry = false;
						m_bAfterSkill = false;
						cptRotation.enabled = false;
						
						// Starting the walk returns the spawn positions for the next room; they
						// are stored in StageShell, and the pending flag makes later passes resume
						// instead of starting over.
						Vector3[] enemyPos = MoveAPI.MoveToNextRoom(cptMove);
						List<Vector3> ep3s = enemyPos.ToList<Vector3>();
						Singleton<StageShell>.Instance.EnemyPosList = ep3s;
						Singleton<StageShell>.Instance.m_PendingEnemyBorn = true;
						heroCamera.TheaterModeOff();

                        foreach (PetCpt pet in cptRole.Pets.Values)
                        {
                            pet.StartMove(MoveAPI._targetRoom.transform.position);
                        }

                        foreach (var hero in RoleManager.Instance.FollowHeros())
                        {
                            foreach (PetCpt pet in hero.Pets.Values)
                            {
                                pet.StartMove(MoveAPI._targetRoom.transform.position);
                            }
                        }

                        // Random.Range with int bounds excludes 15, so each of 0 to 14 is equally
                        // likely and a ghost is requested about once in 15 fresh walks, only in
                        // Normal stages and only once the hero's CurMaxStage is 11 or more.
                        if (Singleton<StageShell>.Instance.CurrentStageType == StageShell.StageType.Normal && UnityEngine.Random.Range(0, 15) == 0 && User.Me.CurHero.CurMaxStage > 10)
                        {
                            Singleton<StageShell>.Instance.RequestAGhost();
                        }

                        return true;
					}
				}
			}
	
			return false;
		}

        /// <summary>
        /// Teleports the main hero to the next room's jump point in about 1.2 seconds (0.2, 0.3,
        /// 0.1, 0.2, 0.3, 0.1), with followers running FollowJump on the same timing. Spawn
        /// positions are stored and enemies told to spawn while the body is hidden; the hero is
        /// fully healed and the camera theater mode comes back on when it reappears.
        /// </summary>
        IEnumerator ProcessJumpToNext()
        {
            pendingClearStage = true;

            Vector3[] enemyPos = MoveAPI.GetNextRoomPos(cptMove);
            List<Vector3> ep3s = enemyPos.ToList<Vector3>();
            Singleton<StageShell>.Instance.EnemyPosList = ep3s;
            Singleton<StageShell>.Instance.m_PendingEnemyBorn = true;
			
            //play leave animation
            cptAnimation.TriggerAnimation(AnimationTypeEnum.Show, 0, 1f);
            
            //call friends jump too
            foreach (var heroCpt in RoleManager.Instance.GetFollowHeros())
            {
                // Started before the first wait, so followers hide and read the jump position at
                // the same moments as the main hero.
                heroCpt.GetComponent<AICpt>().FollowJump();
            }

            yield return new WaitForSeconds(0.2f);

            //play effect
            cptRole.RoleFxCpt.TriggerEffect(RoleBehaviourFxEnum.Teleport_Go);

            yield return new WaitForSeconds(0.3f);

            //hide
            cptRole.HideBody();
            
            //ai on born
            Singleton<StageShell>.Instance.OnEnemyBorn();

            if (Singleton<StageShell>.Instance.CurrentStageType == StageShell.StageType.Normal && UnityEngine.Random.Range(0, 15) == 0 && User.Me.CurHero.CurMaxStage > 10)
            {
                Singleton<StageShell>.Instance.RequestAGhost();
            }
            
            heroCamera.TheaterModeOff();
            
            //wait for a while
            yield return new WaitForSeconds(0.1f);
            
            //move to next block
            Vector3 p3Hero = MoveAPI.GetJumpPos();
            
            // Each pet's offset to its master is recorded before the move and added back
            // afterwards, so pets arrive in the same place relative to the hero.
            foreach (PetCpt pet in cptRole.Pets.Values)
            {
                pet.OffsetToMaster = pet.transform.position - pet.TargetRoleCpt.transform.position;
            }

            // The DOTween move lasts 0.2 seconds, the same as the next wait, so the hero has
            // arrived before the reach effect plays.
            transform.DOMove(p3Hero, 0.2f);
            
            MonoSingleton<RoleDataManager>.Instance.RebornAndRestoreAllHP(cptRole);

            yield return new WaitForSeconds(0.2f);
            
            //play effect
			cptRole.RoleFxCpt.TriggerEffect(RoleBehaviourFxEnum.Teleport_Reach);

			yield return new WaitForSeconds(0.3f);

            foreach (PetCpt pet in cptRole.Pets.Values)
            {
                pet.transform.position = pet.TargetRoleCpt.transform.position + pet.OffsetToMaster;
            }
           
            //show
            cptRole.ShowBody();
            yield return new WaitForSeconds(0.1f);
            heroCamera.TheaterModeOn();

            pendingClearStage = false;
        }

		/// <summary>
		/// Holds the hero in a pause animation for about 3.2 seconds while the boss is announced.
		/// After 1 second it starts the boss music, refreshes hero skill cooldowns, shows and
		/// recycles friend heroes, and sends the create event for the first pending boss kind.
		/// Clearing ShowBossIntroFlag lets the next pass of checkIntoMoveToNext go on to the next
		/// room.
		/// </summary>
		private IEnumerator ProcessWaitForBoss()
		{
			WaitingBoss = true;
			SkillAICpt skillAICpt = cptRole.gameObject.GetComponent<SkillAICpt>();
			
			cptAnimation.ToggleAnimation(AnimationTypeEnum.PauseBeforeBoss, true);
			
			yield return new WaitForSeconds(1);
			MonoSingleton<BGMManager>.Instance.StartABossBGM();
			global::Singleton<RoleSkillAndTalentManager>.Instance.RefreshHeroSkillCD();

			List<Hero> friendHeroes = RoleManager.Instance.FriendHeroes();
			foreach (Hero h in friendHeroes)
			{
                h.ShowBody();
                h.Recycle();
            }
			
			if (Singleton<StageShell>.Instance.m_PendingGhostEnemey)
			{	
				global::Singleton<MessageManager>.Instance.CastEvent("Stage", "CreateGhostBoss");
			}
			else if (Singleton<StageShell>.Instance.m_PendingInvadingGhostEnemey)
			{
				global::Singleton<MessageManager>.Instance.CastEvent("Stage", "CreateInvadingGhostBoss");
			}
			else if (Singleton<StageShell>.Instance.m_PendingDungeonBoss)
			{
				global::Singleton<MessageManager>.Instance.CastEvent("Stage", "CreateDungeonBoss");
			}
			else if (Singleton<StageShell>.Instance.m_PendingPVPEnemey)
			{
				global::Singleton<MessageManager>.Instance.CastEvent("Stage", "CreatePVPBoss");
			}
			else if (Singleton<StageShell>.Instance.m_PendingGuildBoss)
			{
				global::Singleton<MessageManager>.Instance.CastEvent("Stage","CreateGuildBoss");
			}else if (Singleton<StageShell>.Instance.m_PendingWorldBoss)
            {
                global::Singleton<MessageManager>.Instance.CastEvent("Stage", "CreateWorldBoss");
            }
            else if (Singleton<StageShell>.Instance.m_PendingBoss)
			{
				global::Singleton<MessageManager>.Instance.CastEvent("Stage", "CreateBoss");
			}

			Singleton<StageShell>.Instance.ShowBossIntroFlag  =  false;
			yield return new WaitForSeconds(2.2f);
			cptAnimation.ToggleAnimation(AnimationTypeEnum.PauseBeforeBoss, false);
			
			pendingClearStage = false;
			WaitingBoss = false;
		}

		/// <summary>
		/// Called by name through Invoke 0.7 seconds after an invading ghost is beaten; it reports
		/// the win, goes back to normal music and sends the DefeatInvadeEnemey stage event.
		/// </summary>
		private void InvadeFightWin()
		{
			global::Singleton<InvadeDataManager>.Instance.FightWin();
			MonoSingleton<BGMManager>.Instance.StartANormalBGM();
			global::Singleton<MessageManager>.Instance.CastEvent("Stage", "DefeatInvadeEnemey");
		}

		/// <summary>
		/// Defence counterpart of InvadeFightWin, also started by name through Invoke; it sends the
		/// same DefeatInvadeEnemey event.
		/// </summary>
		private void InvadeDefendWin()
		{
			global::Singleton<InvadeDataManager>.Instance.DefenseWin();
			MonoSingleton<BGMManager>.Instance.StartANormalBGM();
			global::Singleton<MessageManager>.Instance.CastEvent("Stage", "DefeatInvadeEnemey");
		}

		/// <summary>
		/// Ends a fight and moves the party to a new room behind a dark screen. The stage number
		/// picks the reward or end call, and stages 5 and 6 reach no switch case, their work coming
		/// after the move. The hero is hidden about 2.3 seconds in, placed at a random born point
		/// with its pets, healed, and shown about 1.8 seconds later. If the hero is dead after the
		/// first 0.8 seconds, the coroutine stops there.
		/// </summary>
		private IEnumerator ProcessStageClear(int stage)
		{
			yield return new WaitForSeconds(0.8f);

            if (!cptRole.RoleBehaviorData.ALive)
            {
                yield break;
            }
			
			//act end, like speak show, open door show, the floating text should be shown at the end
			switch(stage)
			{
			case 1:
				//result data send & dispay screen
				if (global::Singleton<StageManager>.Instance.OnStageClear())
				{
					GameObject go = GameObjectLib<FxObjectLib>.Instance.Apply("DropChest");
					
					go.transform.position = transform.position;
					go.transform.position += transform.forward * 1.2f;
				}
				else
				{
					GameObject go = GameObjectLib<FxObjectLib>.Instance.Apply("SmallDropChest");
					
					go.transform.position = transform.position;
					go.transform.position += transform.forward * 1.2f;
				}

				MonoSingleton<BGMManager>.Instance.StartWinBGM();
				break;
			case 2:
				global::Singleton<DungeonManager>.Instance.OnDungeonStageClear();	//bgm start
				MonoSingleton<BGMManager>.Instance.StartWinBGM();
				break;
			case 3:
				global::Singleton<PvpManager>.Instance.EndPvp(global::Singleton<PvpManager>.Instance.CurrentOpponent, true);
				MonoSingleton<BGMManager>.Instance.StartWinBGM();
				break;
			case 4:
				global::Singleton<SecretStageManager>.Instance.OnSecretBossClear();
				break;
			case 7:
				global::Singleton<GuildDataManager>.Instance.EndGuildBossFight();
				break;
			case 8:
				break;
            case 9:
                global::Singleton<WorldBossManager>.Instance.EndWorldBossFight();
                break;
			}

			// Marks the boss intro as due so the next empty-room pass runs ProcessWaitForBoss
			// instead of moving on.
			if (Singleton<StageShell>.Instance.PendingAnyBoss)
			{
				Singleton<StageShell>.Instance.ShowBossIntroFlag = true;
			}

			yield return new WaitForSeconds(1.4f);

			//play leave animation
            cptAnimation.TriggerAnimation(AnimationTypeEnum.Show, 0, 1f);

            yield return new WaitForSeconds(0.2f);
            //call friends jump too
            foreach (var heroCpt in RoleManager.Instance.GetFollowHeros())
            {
                // Followers read their offset to the main hero now, before it moves; their own
                // timing has them read its new position 1.4 seconds later, 0.2 seconds after the
                // main hero is placed at 1.2 seconds.
                heroCpt.GetComponent<AICpt>().FollowTeleport();
            }

			//play effect
			yield return new WaitForSeconds(0.4f);
            cptRole.RoleFxCpt.TriggerEffect(RoleBehaviourFxEnum.Teleport_Go);
			
            yield return new WaitForSeconds(0.3f);
            
            //hide
            cptRole.HideBody();

			//black screen fade in
			MonoSingleton<UHUD.UHUDLifeBar>.Instance.FadeToDark();

			yield return new WaitForSeconds(0.5f);

			//for next stage
            Singleton<StageShell>.Instance.SwitchVisualScene();

            foreach (PetCpt pet in RoleManager.Instance.MainHero().Pets.Values)
            {
                pet.OffsetToMaster = pet.transform.position - pet.TargetRoleCpt.transform.position;
            }

            Vector3 p3Hero = MoveAPI.GetBornPointByRandomRoom();
            RoleManager.Instance.MainHero().transform.position = p3Hero;

            foreach (PetCpt pet in RoleManager.Instance.MainHero().Pets.Values)
            {
                pet.transform.position = pet.TargetRoleCpt.transform.position + pet.OffsetToMaster;
            }
                        
            MonoSingleton<RoleDataManager>.Instance.RebornAndRestoreAllHP(cptRole);
            heroCamera.TheaterModeOff();
            MonoSingleton<HeroCamera>.Instance.snap = true;

            // After a secret boss, a friend hero is created if there is none; otherwise, if the
            // player's own hero is dead, it becomes main hero again, revived one unit in front of
            // this role, while this role becomes a follower.
            if (stage == 4)
            {
                List<Hero> friendHeroes = RoleManager.Instance.FriendHeroes();

                if (friendHeroes.Count == 0)	//创建2号英雄
                {
                    Singleton<StageShell>.Instance.AddFriendHero();

                    foreach (var heroCpt in RoleManager.Instance.FriendHeroes())
                    {
                        heroCpt.GetComponent<AICpt>().FollowShow();
                    }
                }
                else if (RoleManager.Instance.MyHero().RoleBehaviorData.ALive == false)
                {
                    RoleManager.Instance.MyHero().SetMainHero();
                    MonoSingleton<RoleDataManager>.Instance.RebornAndRestoreAllHP(RoleManager.Instance.MyHero());
                    RoleManager.Instance.MyHero().DeadAnimationOff();
                    (cptRole as Hero).SetFollowHero();

                    // Blocks the revived hero's next-room check until its FollowShow coroutine
                    // clears the flag 2.1 seconds later.
                    RoleManager.Instance.MyHero().GetComponent<AICpt>().pendingClearStage = true;

                    Vector3 dir = transform.forward;

                    RoleManager.Instance.MyHero().transform.position = transform.position + dir;

                    RoleManager.Instance.MyHero().GetComponent<AICpt>().FollowShow();


                    MonoSingleton<HeroCamera>.Instance.ResetHero();
                }
            }
            //secret stage
            else if (stage == 5)
            {
                Singleton<StageShell>.Instance.AddFriendHero();

                global::Singleton<MessageManager>.Instance.CastEvent("Stage", "EnterSecret");


                foreach (var heroCpt in RoleManager.Instance.FriendHeroes())
                {
                    heroCpt.GetComponent<AICpt>().FollowShow();
                }
            }
            else if (stage == 6) //quit secret stage
            {
                // When leaving the secret stage while a friend hero leads, the player's own hero
                // becomes main again and its MyHeroShow coroutine clears the pendingClearStage
                // flag set here.
                if ((cptRole as Hero).IsFriendHero)
                {
                    RoleManager.Instance.MyHero().GetComponent<AICpt>().pendingClearStage = true;

                    RoleManager.Instance.MyHero().SetMainHero();
                    MonoSingleton<RoleDataManager>.Instance.RebornAndRestoreAllHP(RoleManager.Instance.MyHero());

                    RoleManager.Instance.MyHero().GetComponent<AICpt>().MyHeroShow();
                }
                List<Hero> friendHeroes = RoleManager.Instance.FriendHeroes();
                foreach (Hero h in friendHeroes)
                {
                    h.ShowBody();
                    h.Recycle();
                }
                global::Singleton<MessageManager>.Instance.CastEvent("Stage", "QuitSecret");
                MonoSingleton<BGMManager>.Instance.StartANormalBGM();
            }

            yield return new WaitForSeconds(1.5f);

			MonoSingleton<UHUD.UHUDLifeBar>.Instance.RemoveDark();

			//show
            cptRole.RoleFxCpt.TriggerEffect(RoleBehaviourFxEnum.Teleport_Reach);

            yield return new WaitForSeconds(0.3f);

            cptRole.ShowBody();

			MonoSingleton<BGMManager>.Instance.StartANormalBGM();
			
			yield return new WaitForSeconds(0.3f);
			
			pendingClearStage = false;
		}

		/// <summary>
		/// Starts the follower side of ProcessStageClear: leave animation, hide, move to the same
		/// offset from the main hero's new spot, full heal, and reappear.
		/// </summary>
		public void FollowTeleport()
		{
			StartCoroutine(ProcessFollowTeleport());
		}

		private IEnumerator ProcessFollowTeleport()
		{
			// The offset is taken from where the main hero stands now, before it is moved.
			Vector3 offsetPos = transform.position - RoleManager.Instance.MainHero().transform.position;

            //play leave animation
            cptAnimation.TriggerAnimation(AnimationTypeEnum.Show, 0, 1f);

			yield return new WaitForSeconds(0.6f);
            cptRole.RoleFxCpt.TriggerEffect(RoleBehaviourFxEnum.Teleport_Go);
            
            yield return new WaitForSeconds(0.3f);

            cptRole.HideBody();
            
            yield return new WaitForSeconds(0.5f);

            Vector3 p3Hero = RoleManager.Instance.MainHero().transform.position + offsetPos;

            foreach (PetCpt pet in cptRole.Pets.Values)
            {
                pet.OffsetToMaster = pet.transform.position - pet.TargetRoleCpt.transform.position;
            }

            transform.position = p3Hero;

            foreach (PetCpt pet in cptRole.Pets.Values)
            {
                pet.transform.position = pet.TargetRoleCpt.transform.position + pet.OffsetToMaster;
            }
			MonoSingleton<RoleDataManager>.Instance.RebornAndRestoreAllHP(cptRole);

            yield return new WaitForSeconds(1.5f);

            cptRole.RoleFxCpt.TriggerEffect(RoleBehaviourFxEnum.Teleport_Reach);

            yield return new WaitForSeconds(0.3f);

            cptRole.ShowBody();
		}

        /// <summary>
        /// Hides this role and reveals it with the teleport effect after 1.8 seconds, then clears
        /// this component's pendingClearStage after 0.3 more.
        /// </summary>
        public void FollowShow()
		{
            StartCoroutine(ProcessFollowShow());
		}

        private IEnumerator ProcessFollowShow()
        {
            cptRole.HideBody();

            yield return new WaitForSeconds(1.5f);

            cptRole.RoleFxCpt.TriggerEffect(RoleBehaviourFxEnum.Teleport_Reach);

            yield return new WaitForSeconds(0.3f);

            cptRole.ShowBody();

            yield return new WaitForSeconds(0.3f);

            pendingClearStage = false;
        }

        public void FollowJump()
        {
            StartCoroutine(ProcessFollowJump());
        }

        /// <summary>
        /// Mirrors ProcessJumpToNext step for step: after 0.6 seconds it reads the same jump
        /// position and tweens to that point plus the offset it had from the main hero at the
        /// start.
        /// </summary>
        private IEnumerator ProcessFollowJump()
        {
            Vector3 offsetPos = transform.position - RoleManager.Instance.MainHero().transform.position;

            //play leave animation
            cptAnimation.TriggerAnimation(AnimationTypeEnum.Show, 0, 1f);
			
            yield return new WaitForSeconds(0.2f);
            
            //play effect
            cptRole.RoleFxCpt.TriggerEffect(RoleBehaviourFxEnum.Teleport_Go);
            
            yield return new WaitForSeconds(0.3f);
            
            //hide
            cptRole.HideBody();
            
            yield return new WaitForSeconds(0.1f);
            
            //move to next block
            Vector3 p3Hero = MoveAPI.GetJumpPos();
            
            foreach (PetCpt pet in cptRole.Pets.Values)
            {
                pet.OffsetToMaster = pet.transform.position - pet.TargetRoleCpt.transform.position;
            }

            transform.DOMove(p3Hero + offsetPos, 0.2f);
            
            MonoSingleton<RoleDataManager>.Instance.RebornAndRestoreAllHP(cptRole);
            
            yield return new WaitForSeconds(0.2f);
            
            //play effect
			cptRole.RoleFxCpt.TriggerEffect(RoleBehaviourFxEnum.Teleport_Reach);

			yield return new WaitForSeconds(0.3f);

            foreach (PetCpt pet in cptRole.Pets.Values)
            {
                pet.transform.position = pet.TargetRoleCpt.transform.position + pet.OffsetToMaster;
            }
			
            //show
            cptRole.ShowBody();
        }

        public void MyHeroShow()
		{
			StartCoroutine(ProcessMyHeroShow());
		}

		/// <summary>
		/// Snaps the camera to the player's own hero, moves it to a random born point after 0.7
		/// seconds, removes the dark screen after 1 more, and clears pendingClearStage 0.6 seconds
		/// later.
		/// </summary>
		private IEnumerator ProcessMyHeroShow()
		{
			MonoSingleton<HeroCamera>.Instance.ResetHero();
			MonoSingleton<HeroCamera>.Instance.snap = true;

			yield return new WaitForSeconds(0.7f);
            Vector3 p3Hero = MoveAPI.GetBornPointByRandomRoom();
			transform.position = p3Hero;

			yield return new WaitForSeconds(1f);
			MonoSingleton<UHUD.UHUDLifeBar>.Instance.RemoveDark();
			
			yield return new WaitForSeconds(0.6f);
			pendingClearStage = false;
		}
		
		/// <summary>
		/// MoveToNextBlock lasts until onArriveRoom reports the room entry, or until the AI is
		/// switched off.
		/// </summary>
		private bool keepMoveToNext()
		{
			if (cptRole.CheckIsAIOn() == false)
			{
				return false;
			}

			return m_bArriveEntry == false;
		}

		/// <summary>
		/// Because &amp;&amp; binds before ||, this refuses when the AI is off, or when a non-ghost
		/// follower's leader is Idle; a ghost follower enters whatever its leader is doing. On
		/// entry it stops the route mover and uses NearMoveCpt toward the main hero.
		/// </summary>
		private bool checkIntoFollow()
		{
            if ((cptRole as Hero).IsGhostHero == false && (_followTargetAI.CurrentState == State.Idle) || cptRole.CheckIsAIOn() == false)
			{
				return false;
			}

			cptMove.StopMove();
			cptNearMove.MoveTo(RoleManager.Instance.MainHero().transform, false);
			cptNearMove.enabled = true;
			cptRotation.enabled = true;

			cptRole.StartMove();
		
			return true;
		}

		/// <summary>
		/// A ghost stays in Follow for good and calls Recycle once, the first time its leader is in
		/// AIAttack or Idle; a normal follower leaves Follow when its leader goes Idle or the AI is
		/// off.
		/// </summary>
		private bool keepFollow()
		{
			if (cptRole.CheckIsAIOn() == false)
			{
				return false;
			}

            if ((cptRole as Hero).IsGhostHero)
            {
                if (!isRecycle)
                {
                    if (_followTargetAI.CurrentState == State.AIAttack || _followTargetAI.CurrentState == State.Idle)
                    {
                        cptRole.Recycle();
                        isRecycle = true;
                    }
                }
                return true;
            }
		
			if (_followTargetAI.CurrentState == State.Idle)
			{
				return false;
			}

			bool keep = true;

			Vector3 heroDir = RoleManager.Instance.MainHero().transform.position - transform.position;
			heroDir.y = 0;
			heroDir = heroDir.normalized;
			Vector3 forward = transform.forward.normalized;
			float dotValue = Vector3.Dot(heroDir, forward);
            	
			return keep;
		}

		/// <summary>
		/// Main hero entry into NearEnemy: it keeps the current near enemy unless it is missing,
		/// dead or no longer in range, and then takes the first role in the in-range list. It stops
		/// the route mover, switches the camera out of theater mode when the enemy is more than
		/// NearLimit + 0.5 away, and passes true to NearMoveCpt.MoveTo only when the run animation
		/// is not playing and the enemy is farther than NearLimit.
		/// </summary>
		private bool checkIntoNearEnemy()
		{
			if (cptRole.CheckIsAIOn() == false)
			{
				return false;
			}

            List<RoleCpt> roles = null;
            if (RoleManager.Instance.HasEnemyInRange(cptRole, m_NearRange, out roles, true))
            {
			
                if (m_EnemyNear == null || m_EnemyNear.RoleBehaviorData.ALive == false || !roles.Contains(m_EnemyNear))
                {
                    m_EnemyNear = roles[0];
                    cptRole.SetEnemy(m_EnemyNear);
                }
			
                if (cptMove != null)
                {	
                    cptMove.StopMove();
                }
			
                if ((cptRole as Hero).IsMainHero &&
                    Vector3.Distance(transform.position, m_EnemyNear.transform.position) > cptRole.NearLimit + 0.5f)
                {
                    heroCamera.TheaterModeOff();
                }
			
                if (cptAnimation.IsPlayAnimation(AnimationTypeEnum.Run) == false &&
                    Vector3.Distance(transform.position, m_EnemyNear.transform.position) > cptRole.NearLimit)
                {
                    cptRole.StartMove();
                    cptNearMove.MoveTo(m_EnemyNear.transform, true);
                }
                else
                {
                    cptNearMove.MoveTo(m_EnemyNear.transform, false);
                }
			
                cptNearMove.enabled = true;
                cptRotation.enabled = true;
		
                return true;
            }
            
            return false;
		
		}

        /// <summary>
        /// Follower version of checkIntoNearEnemy: the range is 3.5 normally and widens to 10 while
        /// the main hero is in AIAttack, so followers join a fight the leader has started.
        /// </summary>
        private bool followCheckIntoNearEnemy()
        {
            List<RoleCpt> roles = null;
            float nearRange = m_NearRange;
            //如果主人开始技能，跟随者拉进与敌人的距离为10
            if (_followTargetAI.CurrentState == State.AIAttack)
            {
                nearRange = 10f;
            }
            if (RoleManager.Instance.HasEnemyInRange(cptRole, nearRange, out roles, true))
            {

                if (m_EnemyNear == null || m_EnemyNear.RoleBehaviorData.ALive == false || !roles.Contains(m_EnemyNear))
                {
                    m_EnemyNear = roles[0];
                    cptRole.SetEnemy(m_EnemyNear);
                }

                if (cptMove != null)
                {
                    cptMove.StopMove();
                }

                if ((cptRole as Hero).IsMainHero &&
                    Vector3.Distance(transform.position, m_EnemyNear.transform.position) > cptRole.NearLimit + 0.5f)
                {
                    heroCamera.TheaterModeOff();
                }

                if (cptAnimation.IsPlayAnimation(AnimationTypeEnum.Run) == false &&
                    Vector3.Distance(transform.position, m_EnemyNear.transform.position) > cptRole.NearLimit)
                {
                    cptRole.StartMove();
                    cptNearMove.MoveTo(m_EnemyNear.transform, true);
                }
                else
                {
                    cptNearMove.MoveTo(m_EnemyNear.transform, false);
                }

                cptNearMove.enabled = true;
                cptRotation.enabled = true;
                return true;
            }
            return false;
        }

		/// <summary>
		/// Monsters also enter when m_bHeroAttacking holds; if the range search leaves the list
		/// empty, the player's role RoleManager.Me is targeted instead. Unlike the hero checks,
		/// this always calls StartMove and passes true to MoveTo.
		/// </summary>
		private bool monsterCheckIntoNearEnemy()
		{
            List<RoleCpt> roles = null;
            if (RoleManager.Instance.HasEnemyInRange(cptRole, m_NearRange, out roles, true) || m_bHeroAttacking)
			{
				
				if (m_EnemyNear == null || m_EnemyNear.RoleBehaviorData.ALive == false || !roles.Contains(m_EnemyNear))
				{
					if (roles.Count == 0)
					{
						m_EnemyNear = RoleManager.Instance.Me;
					}
					else
					{
						m_EnemyNear = roles[0];
					}
					cptRole.SetEnemy(m_EnemyNear);
				}
				
				if (cptMove != null)
				{
					cptMove.StopMove();
				}

                cptRole.StartMove();
				cptNearMove.MoveTo(m_EnemyNear.transform, true);
			
				cptNearMove.enabled = true;
				cptRotation.enabled = true;
	
				return true;
			}
		
			return false;
		}
	
		/// <summary>
		/// A living near enemy keeps the state even if the AI was switched off; only when it is
		/// gone does this look for a new one in range, and the state ends when none is found.
		/// </summary>
		private bool keepNearEnemy()
		{
			if (m_EnemyNear != null && m_EnemyNear.RoleBehaviorData.ALive)
			{
				return true;
			}

			if (cptRole.CheckIsAIOn() == false)
			{
				return false;
			}

            List<RoleCpt> roles = null;
            if (RoleManager.Instance.HasEnemyInRange(cptRole, m_NearRange, out roles, true))
            {
                if (m_EnemyNear == null || m_EnemyNear.RoleBehaviorData.ALive == false || !roles.Contains(m_EnemyNear))
                {
                    m_EnemyNear = roles[0];
                    cptRole.SetEnemy(m_EnemyNear);
			
                    if ((cptRole is Hero) && 
                        cptAnimation.IsPlayAnimation(AnimationTypeEnum.Run) == false)
                    {
                        cptRole.StartMove();
                        cptNearMove.MoveTo(m_EnemyNear.transform, true);
                    }
                    else
                    {
                        cptNearMove.MoveTo(m_EnemyNear.transform, false);
                    }
                }
				
                return true;
            }
		
		
            return false;
		}
	
		/// <summary>
		/// Keeps a monster engaged while an enemy is in range or the player's role is attacking,
		/// retargeting the same way as monsterCheckIntoNearEnemy.
		/// </summary>
		private bool monsterKeepNearEnemy()
		{
            List<RoleCpt> roles = null;
            if (RoleManager.Instance.HasEnemyInRange(cptRole, m_NearRange, out roles, true) || m_bHeroAttacking)
			{
				
				if (m_EnemyNear == null || m_EnemyNear.RoleBehaviorData.ALive == false || !roles.Contains(m_EnemyNear))
				{
					if (roles.Count == 0)
					{
						m_EnemyNear = RoleManager.Instance.Me;
					}
					else
					{
						m_EnemyNear = roles[0];
					}
					cptRole.SetEnemy(m_EnemyNear);
					cptNearMove.MoveTo(m_EnemyNear.transform, false);
				}
				return true;
			}
		
			return false;
		}

		private void onEnterNearEnemy()
		{
		}
		
		/// <summary>
		/// Hands movement and rotation back off whenever NearEnemy ends, whatever the next state
		/// is.
		/// </summary>
		private void onLeaveNearEnemy()
		{
			cptNearMove.enabled = false;	
			cptRotation.enabled = false;
		}

        private void onIdleToNearEnemy()
        {
        }

        private void onNearEnemyToIdle()
        {
        }

		
		/// <summary>
		/// Friend heroes enable SkillAICpt only while in AIAttack; this turns it off again and
		/// closes the attack started in onEnterAIAttack.
		/// </summary>
		private void onLeaveAIAttack()
		{
            if (cptRole is Hero && (cptRole as Hero).IsFriendHero)
            {
                GetComponent<SkillAICpt>().enabled = false;
            }
            cptRole.AttackOnceEnd();
		}
		
		/// <summary>
		/// Stops both movers before starting the attack, and switches the camera to theater mode
		/// for the main hero.
		/// </summary>
		private void onEnterAIAttack()
		{
			if (cptMove != null)
			{
				cptMove.StopMove();
			}
			cptRole.StopMove();
			cptRole.AttackOnceStart();

            if (cptRole.RoleBehaviorData.RoleType == RoleTypeEnum.Hero && (cptRole as Hero).IsMainHero)
			{
				heroCamera.TheaterModeOn();
            }

            if (cptRole is Hero && (cptRole as Hero).IsFriendHero)
            {
                GetComponent<SkillAICpt>().enabled = true;
            }
		}
		
		private void onAIAttackToIdle()
		{
			
		}
		
		/// <summary>
		/// Attack starts only against an active, living, not fake-dead enemy when the AI is on. The
		/// role must face it within about 11.5 degrees, since acos 0.98 is about 11.5, with height
		/// ignored because y is zeroed, and stand closer than NearLimit.
		/// </summary>
		private bool checkIntoAIAttack()
		{
			bool into = false;
			if (m_EnemyNear == null ||
                (m_EnemyNear.gameObject.activeSelf == false) ||
				m_EnemyNear.RoleBehaviorData.ALive == false ||
				m_EnemyNear.RoleData.IsUnderFakeDead == true ||
				cptRole.CheckIsAIOn() == false)
			{
				return false;
			}
			
			Vector3 heroDir = m_EnemyNear.transform.position - transform.position;
			heroDir.y = 0;
			heroDir = heroDir.normalized;
			Vector3 forward = transform.forward.normalized;
			float dotValue = Vector3.Dot(heroDir, forward);
			
			if(dotValue >= 0.98f &&
				Vector3.Distance(transform.position, m_EnemyNear.transform.position) < cptRole.NearLimit)
			{
				into = true;
			}

			return into;
		}

		private bool keepAIAttack()
		{
			// An attack lasts as long as RoleCpt reports it is attacking and the AI stays on.
			bool keep = cptRole.InAttacking() && cptRole.CheckIsAIOn();
			return keep;
		}

		private bool checkIntoStuned()
		{
			return cptRole.IsStuned;
		}

		private bool keepStuned()
		{
			return cptRole.IsStuned;
		}

		private void onLeavePlayerSkill()
		{
            // Lets the main hero's next MoveToEnemy check search for the nearest enemy.
            m_bAfterSkill = true;
		}
		
		private void onEnterPlayerSkill()
		{			
		}
		
		/// <summary>
		/// Entered whenever RoleCpt reports a skill cast; the route mover is paused rather than
		/// stopped, so checkIntoMoveToNext can resume the same walk afterwards.
		/// </summary>
		private bool checkIntoPlayerSkill()
		{
            if (cptRole.IsCastingSkill())
			{
				cptNearMove.enabled = false;
                if (cptMove != null)
                {
                    cptMove.PauseMove();
                }
				return true;
			}

			return false;
		}
		
		private bool keepSkill()
		{
			return cptRole.IsCastingSkill();
		}
		
		/// <summary>
		/// Stops movement and rotation, then plays FakeDead for a fake-dead role and Dead
		/// otherwise.
		/// </summary>
		private void onEnterDead()
		{
			if (cptRole is Hero)
			{
				cptMove.StopMove();
			}
			cptNearMove.enabled = false;
			cptRotation.enabled = false;
			
			if (cptRole.RoleData.IsUnderFakeDead)
			{
				cptRole.FakeDead();
			}
			else
			{
				cptRole.Dead();
			}
		}
		
		/// <summary>
		/// A role counts as dead when it is not alive, or when it is fake-dead and not in the
		/// middle of reviving.
		/// </summary>
		private bool checkIntoDead()
		{
            return ((cptRole.RoleBehaviorData.ALive == false) || (cptRole.RoleData.IsUnderFakeDead && cptRole.RoleData.IsReborning == false));
		}
        /// <summary>
        /// True for a living role that is not fake-dead, or for any role that is reviving; each
        /// time it is true it also disables near movement and rotation and stops the role.
        /// </summary>
        private bool checkIntoIdle()
		{
			if((cptRole.RoleBehaviorData.ALive == true && cptRole.RoleData.IsUnderFakeDead == false) 
                || cptRole.RoleData.IsReborning)
			{
				cptNearMove.enabled = false;
				cptRotation.enabled = false;
				cptRole.StopMove();	//also turn to idle	
			}

            return (cptRole.RoleBehaviorData.ALive && cptRole.RoleData.IsUnderFakeDead == false)
                    || cptRole.RoleData.IsReborning;
		}
		
		private void onEnterIdle()
		{

		}

		/// <summary>
		/// CurrentState is copied before the update, so during a frame it shows the state from
		/// before that frame's transitions.
		/// </summary>
		private void	ThinkEnemy()
		{
			CurrentState = m_StateMachine.State;
			m_StateMachine.Update();
		}

		private void	Think()
		{
			ThinkEnemy();
		}
		
		private DataInterface.ISkillData m_PlayerSkill;
		/// <summary>
		/// Stores the skill; HasPlayerSkill becomes true once a non-null skill is stored and false
		/// again if null is passed.
		/// </summary>
		public void PlayerUseSkill(DataInterface.ISkillData sd)
		{
			m_PlayerSkill = sd;
		}
		
		public bool HasPlayerSkill
		{
			get
			{	
				return m_PlayerSkill != null;
			}
		}
		
    }
}
