using System.Collections;
using IxdeZo.Stage;

namespace IxdeZo.Data
{
    /// <summary>
    /// What the running stage is doing (fighting waves, preparing or fighting a boss of some
    /// mode, entering or leaving the secret realm), read from the stage's flags, and an event when
    /// that changes.
    /// </summary>
    public class StageStateManager : Singleton<StageStateManager>
    {
        public delegate void StageStateEventHandler(StageState state);

        public event StageStateEventHandler StageStateEvent;

        private StageState m_LastState = StageState.Normal;

        /// <summary>
        /// The stage's state now, from the flags of the running stage: a pending fight is its
        /// preparing state, a running one its challenge state.
        /// </summary>
        public StageState CurStageState
        {
            get
            {
                StageShell shell = StageShell.Instance;
                if (shell.m_pendingStartSecret) return StageState.PrepairForEnterSecret;
                if (shell.m_PendingExitSecrect) return StageState.PrepairForQuitSecret;
                if (shell.m_PendingBoss) return StageState.PrepairForBoss;
                if (shell.m_FightingBoss) return StageState.ChallengeBoss;
                if (shell.m_PendingDungeonBoss) return StageState.PrepairForDungeonBoss;
                if (shell.m_FightingDungeonBoss) return StageState.ChallengeDungeonBoss;
                if (shell.m_PendingPVPEnemey) return StageState.PrepairForPVPBoss;
                if (shell.m_FightingPVPEnemey) return StageState.ChallengePVPBoss;
                if (shell.m_PendingInvadingGhostEnemey) return StageState.PrepairForInvade;
                if (shell.m_InvadingGhostEnemey) return StageState.ChallengeInvade;
                if (shell.m_PendingGuildBoss) return StageState.PrepaireForGuildBoss;
                if (shell.m_FightingGuildBoss) return StageState.ChallengeGuildBoss;
                if (shell.m_PendingWorldBoss) return StageState.PrepareForWorldBoss;
                if (shell.m_FightingWorldBoss) return StageState.ChanllengeWorldBoss;
                if (shell.m_PendingSecretBoss || shell.m_FightingSecretBoss || shell.m_FightingSecretMonsterGroup) return StageState.ChallengeSecret;
                return StageState.Normal;
            }
        }

        /// <summary>
        /// True while a fight of some mode is being prepared.
        /// </summary>
        public bool IsInPrepareStage
        {
            get
            {
                switch (CurStageState)
                {
                    case StageState.PrepairForBoss:
                    case StageState.PrepairForDungeonBoss:
                    case StageState.PrepairForPVPBoss:
                    case StageState.PrepairForEnterSecret:
                    case StageState.PrepairForQuitSecret:
                    case StageState.PrepairForInvade:
                    case StageState.PrepaireForGuildBoss:
                    case StageState.PrepareForWorldBoss:
                        return true;
                    default:
                        return false;
                }
            }
        }

        [SingletonData("NewHeroData")]
        public override void InitNewHeroData()
        {
            m_LastState = StageState.Normal;
        }

        [SingletonData("InitEventListener")]
        public override void InitEventListener()
        {
            Singleton<MessageManager>.Instance.AddListener(DataEventHandler, "Stage");
        }

        public void DataEventHandler(string type, Hashtable data)
        {
            Refresh();
        }

        /// <summary>
        /// Tells the listeners when the state has changed since the last look.
        /// </summary>
        public void Refresh()
        {
            StageState state = CurStageState;
            if (state != m_LastState)
            {
                m_LastState = state;
                if (StageStateEvent != null)
                    StageStateEvent(state);
            }
        }

        /// <summary>
        /// Tells the listeners of the state of that name (as Lua names it); an unknown name tells
        /// nothing.
        /// </summary>
        public void InvokeStageStateEvent(string stageName)
        {
            StageState state;
            if (System.Enum.TryParse(stageName, out state) && StageStateEvent != null)
                StageStateEvent(state);
        }
    }
}
