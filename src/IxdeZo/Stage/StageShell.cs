using System;
using System.Collections;
using System.Collections.Generic;
using IxdeZo.Data;
using IxdeZo.DataInterface;
using IxdeZo.Map;
using IxdeZo.Role;
using IxdeZo.Skill;
using IxdeZo.UI;
using IxdeZo.Utils;
using UnityEngine;

namespace IxdeZo.Stage
{
    /// <summary>
    /// The running stage: builds the rooms, brings in the hero, spawns the waves when the hero
    /// leaves a room, and holds the flags the AI reads for what is pending and what is fought.
    /// </summary>
    public class StageShell : Singleton<StageShell>
    {
        public enum StageType
        {
            Normal,
            Secret,
        }

        public IRoleManagerLogic RoleManagerLogic;

        public bool IsStart;
        public bool GamePaused;
        public bool HeroAIOn = true;
        public bool MonsterAIOn = true;
        public bool AutoSkillOn;
        public StageType CurrentStageType = StageType.Normal;

        public List<Vector3> EnemyPosList = new List<Vector3>();

        public bool m_PendingSecretBoss;
        public bool m_PendingBoss;
        public int m_PendingBossCountDown;
        public bool m_PendingDungeonBoss;
        public bool m_PendingPVPEnemey;
        public bool m_PendingInvadingGhostEnemey;
        public bool m_PendingGhostEnemey;
        public bool m_PendingGuildBoss;
        public bool m_PendingWorldBoss;
        public bool m_pendingStartSecret;
        public bool m_PendingExitSecrect;
        public bool ShowBossIntroFlag;
        public bool m_PendingEnemyBorn;

        public bool m_FightingBoss;
        public bool m_FightingDungeonBoss;
        public bool m_FightingPVPEnemey;
        public bool m_FightingMonsterGroup;
        public bool m_FightingSecretMonsterGroup;
        public bool m_FightingSecretBoss;
        public bool m_InvadingGhostEnemey;
        public bool m_DefendingGhostEnemey;
        public bool m_FightingGuildBoss;
        public bool m_FightingWorldBoss;

        /// <summary>
        /// Seconds the fail tip shows before the hero comes back.
        /// </summary>
        public float ReviveDelay = 3f;

        private bool m_bRoomsBuilt;
        private bool m_bListening;

        public static new StageShell Instance
        {
            get { return global::Singleton<StageShell>.Instance; }
        }

        public bool Playing
        {
            get { return IsStart && !GamePaused; }
        }

        public bool PendingBoss
        {
            get { return m_PendingBoss; }
        }

        public bool PendingAnyBoss
        {
            get
            {
                return m_PendingBoss || m_PendingDungeonBoss || m_PendingPVPEnemey || m_PendingSecretBoss || m_PendingGhostEnemey
                    || m_PendingInvadingGhostEnemey || m_PendingGuildBoss || m_PendingWorldBoss;
            }
        }

        /// <summary>
        /// Loads the role library; progress goes to onLoadProgress, from 0 to 1.
        /// </summary>
        public void Initialize(Action<float> onLoadProgress)
        {
            RoleManagerLogic = MonoSingleton<RoleDataManager>.Instance;
            RoleLib.Instance.Init(onLoadProgress);
            if (!m_bListening)
            {
                m_bListening = true;
                Singleton<MessageManager>.Instance.AddListener(new MessageDelegate(OnStageEvent), "Stage");
            }
        }

        /// <summary>
        /// Builds the rooms and brings the hero in at a random room; the hero's AI then walks on.
        /// </summary>
        public void Start()
        {
            if (!m_bRoomsBuilt)
            {
                BuildRooms();
                MoveAPI.Initialize();
                m_bRoomsBuilt = true;
            }
            RoleManager.Instance.Reset();
            ResetFlags();
            CreateHero();
            IsStart = true;
            MonoSingleton<BGMManager>.Instance.StartANormalBGM();
            Singleton<MessageManager>.Instance.CastEvent("Stage", "StageStart");
        }

        private void ResetFlags()
        {
            m_PendingBoss = m_PendingDungeonBoss = m_PendingPVPEnemey = m_PendingSecretBoss = false;
            m_PendingGhostEnemey = m_PendingInvadingGhostEnemey = m_PendingGuildBoss = m_PendingWorldBoss = false;
            m_FightingBoss = m_FightingDungeonBoss = m_FightingPVPEnemey = m_FightingMonsterGroup = false;
            m_FightingSecretMonsterGroup = m_FightingSecretBoss = m_InvadingGhostEnemey = m_DefendingGhostEnemey = false;
            m_FightingGuildBoss = m_FightingWorldBoss = false;
            m_pendingStartSecret = m_PendingExitSecrect = ShowBossIntroFlag = m_PendingEnemyBorn = false;
            EnemyPosList.Clear();
        }

        /// <summary>
        /// Rooms come from the RoomData table: each is a Levels/Room view with one door of the
        /// room's radius at its centre, linked to its neighbours.
        /// </summary>
        private void BuildRooms()
        {
            RoomMgr.Reset();
            List<RoomRow> rows = new List<RoomRow>();
            JsonHelper.LoadJson_ListFromAB("RoomData", rows);
            Dictionary<byte, RoomObj> rooms = new Dictionary<byte, RoomObj>();
            Dictionary<byte, DoorObj> doors = new Dictionary<byte, DoorObj>();
            List<RoomData> datas = new List<RoomData>();
            GameObject level = new GameObject("Level");
            PrefabBuilder.Begin(level.transform);
            foreach (RoomRow row in rows)
            {
                RoomData data = new RoomData();
                data.RoomID = (byte)row.RoomID;
                data.Position = new Vector3((float)row.X, 0f, (float)row.Z);
                data.NextRooms = row.NextRooms.ConvertAll(n => (byte)n).ToArray();
                DoorData door = new DoorData();
                door.DoorID = (byte)row.RoomID;
                door.Position = data.Position;
                door.Radius = (float)row.Radius;
                data.DoorDatas = new DoorData[] { door };
                datas.Add(data);
                rooms[data.RoomID] = PrefabBuilder.Builder<RoomObj>();
                DoorObj doorObj = PrefabBuilder.Builder("Levels", "Door").GetComponent<DoorObj>();
                doorObj.ID = door.DoorID;
                doorObj.Radius = door.Radius;
                doorObj.transform.position = door.Position;
                doors[door.DoorID] = doorObj;
            }
            PrefabBuilder.Builder("Levels", "HUD");
            PrefabBuilder.End();
            foreach (RoomData data in datas)
            {
                rooms[data.RoomID].UnSerialize(data, rooms, doors);
            }
        }

        private void CreateHero()
        {
            GameObject go = RoleManager.Instance.CreateRole(RoleManagerLogic.GiveMeAHero());
            if (go == null)
            {
                Debug.LogError("StageShell: no hero model for " + User.Me.CurHero.HeroType);
                return;
            }
            Hero hero = go.GetComponent<Hero>();
            hero.SetMainHero();
            // The pooled hero may come back from a fall in a room change or a boss's wait, whose
            // coroutine the fall stopped: it starts clear of them.
            IxdeZo.AI.AICpt ai = go.GetComponent<IxdeZo.AI.AICpt>();
            ai.pendingClearStage = ai.WaitingBoss = false;
            go.transform.position = MoveAPI.GetBornPointByRandomRoom();
            foreach (IPetData petData in hero.RoleData.BaseData.MyPetList)
            {
                GameObject pet = RoleManager.Instance.CreatePet(petData, hero);
                if (pet != null)
                {
                    pet.transform.position = go.transform.position + new Vector3(-1f, 0f, -1f);
                    hero.Pets[petData.PetID] = pet.GetComponent<PetCpt>();
                }
            }
            if (AutoSkillOn)
                EnableAutoSkill();
        }

        /// <summary>
        /// The hero left a room: the wave for the room it goes to appears there.
        /// </summary>
        public void OnEnemyBorn()
        {
            if (!m_PendingEnemyBorn)
                return;
            m_PendingEnemyBorn = false;
            if (CurrentStageType == StageType.Secret)
            {
                OnSecretEnemyBorn();
                return;
            }
            if (PendingAnyBoss)
                return;
            List<IRoleBehaviorData> monsters = RoleManagerLogic.GiveMeSomeMonster();
            for (int i = 0; i < monsters.Count; i++)
            {
                GameObject go = RoleManager.Instance.CreateRole(monsters[i]);
                if (go != null && EnemyPosList.Count > 0)
                    go.transform.position = EnemyPosList[i % EnemyPosList.Count];
            }
            m_FightingMonsterGroup = monsters.Count > 0;
            Singleton<MessageManager>.Instance.CastEvent("Stage", "EnemyBorn");
        }

        /// <summary>
        /// In the secret realm a room holds the layer's monster group, or its boss once the group
        /// is beaten.
        /// </summary>
        private void OnSecretEnemyBorn()
        {
            bool boss = m_PendingSecretBoss;
            List<IRoleBehaviorData> enemies = boss ? RoleManagerLogic.GiveMeSecretBoss() : RoleManagerLogic.GiveMeSomeSecretMonster();
            for (int i = 0; i < enemies.Count; i++)
            {
                GameObject go = RoleManager.Instance.CreateRole(enemies[i], boss);
                if (go != null && EnemyPosList.Count > 0)
                    go.transform.position = EnemyPosList[i % EnemyPosList.Count];
            }
            m_PendingSecretBoss = false;
            if (boss)
                m_FightingSecretBoss = enemies.Count > 0;
            else if (enemies.Count > 0)
                global::Singleton<SecretStageManager>.Instance.GoSecretFight(global::Singleton<SecretStageManager>.Instance.CurrentSecretInfo);
            Singleton<MessageManager>.Instance.CastEvent("Stage", "EnemyBorn");
        }

        /// <summary>
        /// The team leaves the realm: the stage is normal again and the realm's fight is closed.
        /// </summary>
        private void LeaveSecret()
        {
            if (CurrentStageType != StageType.Secret)
                return;
            ExitSecret();
            global::Singleton<SecretStageManager>.Instance.QuitSecret();
        }

        public void OnGotoNextRoom()
        {
            Singleton<MessageManager>.Instance.CastEvent("Stage", "GotoNextRoom");
        }

        /// <summary>
        /// True while no boss fight is pending or running.
        /// </summary>
        public bool GetChallengeAvailable()
        {
            return IsStart && !PendingAnyBoss && !m_FightingBoss && !m_FightingDungeonBoss && !m_FightingPVPEnemey
                && !m_FightingGuildBoss && !m_FightingWorldBoss && !m_FightingSecretBoss;
        }

        /// <summary>
        /// The stage's boss comes once the room in hand is cleared.
        /// </summary>
        public void StartBossFight()
        {
            if (!GetChallengeAvailable())
                return;
            m_PendingBoss = true;
            ShowBossIntroFlag = true;
            Singleton<MessageManager>.Instance.CastEvent("Stage", "StartBossFight");
        }

        private void OnStageEvent(string key, Hashtable hash)
        {
            if (key == "CreateBoss")
            {
                CreateBoss();
            }
            else if (key == "CreateDungeonBoss")
            {
                m_PendingDungeonBoss = false;
                CreateEnemies(RoleManagerLogic.GiveMeDungeonBoss());
                m_FightingDungeonBoss = true;
                global::Singleton<FensaVel.UI.MMUIManager>.Instance.OpenWindow("BossShowPopup", FensaVel.UI.MMUIHelper.Hash("isDungeon", true));
            }
            else if (key == "CreatePVPBoss")
            {
                m_PendingPVPEnemey = false;
                CreateEnemies(RoleManagerLogic.GiveMePVPEnemey());
                m_FightingPVPEnemey = true;
            }
            else if (key == "CreateGuildBoss")
            {
                m_PendingGuildBoss = false;
                CreateEnemies(MonoSingleton<RoleDataManager>.Instance.GiveMeGuildBoss());
                m_FightingGuildBoss = true;
            }
            else if (key == "CreateWorldBoss")
            {
                m_PendingWorldBoss = false;
                CreateEnemies(MonoSingleton<RoleDataManager>.Instance.GiveMeWorldBoss());
                m_FightingWorldBoss = true;
            }
            else if (key == "CreateGhostBoss")
            {
                m_PendingGhostEnemey = false;
                m_InvadingGhostEnemey = true;
            }
            else if (key == "CreateInvadingGhostBoss")
            {
                m_PendingInvadingGhostEnemey = false;
                m_DefendingGhostEnemey = true;
            }
            else if (key == "QuitSecret")
            {
                LeaveSecret();
            }
            else if (key == "RoleDead")
            {
                Hero hero = hash["role"] as Hero;
                if (hero != null && !hero.IsFriendHero && !hero.IsGhostHero)
                    SwitchSceneOnHeroDead();
            }
        }

        private void CreateBoss()
        {
            m_PendingBoss = false;
            Hero hero = RoleManager.Instance.MainHero();
            foreach (IRoleBehaviorData data in RoleManagerLogic.GiveMeBoss())
            {
                GameObject go = RoleManager.Instance.CreateRole(data, true);
                if (go != null && hero != null)
                    go.transform.position = hero.transform.position + hero.transform.forward * 3f;
                MonsterInfo bossInfo = global::Singleton<MonsterManager>.Instance.MonsterList.Find(m => m.ID == data.RoleId);
                if (bossInfo != null)
                    global::Singleton<FensaVel.UI.MMUIManager>.Instance.OpenWindow("BossShowPopup", FensaVel.UI.MMUIHelper.Hash("Boss", bossInfo));
            }
            m_FightingBoss = true;
        }

        /// <summary>
        /// Bosses of the other modes come in front of the hero, as the stage's boss does.
        /// </summary>
        private void CreateEnemies(List<IRoleBehaviorData> enemies)
        {
            Hero hero = RoleManager.Instance.MainHero();
            foreach (IRoleBehaviorData data in enemies)
            {
                GameObject go = RoleManager.Instance.CreateRole(data, true);
                if (go != null && hero != null)
                    go.transform.position = hero.transform.position + hero.transform.forward * 3f;
            }
        }

        public void EnableAutoSkill()
        {
            AutoSkillOn = true;
            Hero hero = RoleManager.Instance.MainHero();
            if (hero == null)
                return;
            SkillAICpt skillAI = hero.GetComponent<SkillAICpt>() ?? hero.gameObject.AddComponent<SkillAICpt>();
            skillAI.Initialize(hero);
            skillAI.enabled = true;
        }

        public void DisableAutoSkill()
        {
            AutoSkillOn = false;
            Hero hero = RoleManager.Instance.MainHero();
            SkillAICpt skillAI = hero != null ? hero.GetComponent<SkillAICpt>() : null;
            if (skillAI != null)
                skillAI.enabled = false;
        }

        /// <summary>
        /// The player presses a skill: the main hero casts it unless its cooldown still runs.
        /// </summary>
        public bool UseHeroSkill(RoleSkillData skillData)
        {
            Hero hero = RoleManager.Instance.MainHero();
            return hero != null && hero.TriggerSkill(skillData);
        }

        public void ClearAllMonsters()
        {
            foreach (Monster monster in new List<Monster>(RoleManager.Instance.Monsters()))
            {
                monster.Recycle();
            }
        }

        public void PauseGame()
        {
            GamePaused = true;
        }

        public void ResumeGame()
        {
            GamePaused = false;
        }

        public void StopHeroAI()
        {
            HeroAIOn = false;
        }

        public void StartHeroAI()
        {
            HeroAIOn = true;
        }

        public void StopMonsterAI()
        {
            MonsterAIOn = false;
        }

        public void StartMonsterAI()
        {
            MonsterAIOn = true;
        }

        public void SwitchVisualScene()
        {
            ClearAllMonsters();
            Singleton<MessageManager>.Instance.CastEvent("Stage", "SwitchScene");
        }

        /// <summary>
        /// The hero fell: the fight stops, the boss challenge (if any) is lost and stops being
        /// automatic, and the fail tip shows until the hero comes back.
        /// </summary>
        public void SwitchSceneOnHeroDead()
        {
            IsStart = false;
            if (m_FightingBoss || m_PendingBoss)
                Singleton<StageManager>.Instance.isAutoChallenge = false;
            if (m_FightingDungeonBoss || m_PendingDungeonBoss)
                global::Singleton<DungeonManager>.Instance.OnDungeonFailed();
            if (m_FightingPVPEnemey)
                global::Singleton<PvpManager>.Instance.EndPvp(global::Singleton<PvpManager>.Instance.CurrentOpponent, false);
            LeaveSecret();
            // A timed boss fight ends with the hero's fall; the damage dealt still counts, and its
            // result shows instead of the fail tip.
            bool timedBossFight = m_FightingGuildBoss || m_FightingWorldBoss;
            if (m_FightingGuildBoss)
                global::Singleton<GuildDataManager>.Instance.EndGuildBossFight();
            if (m_FightingWorldBoss)
                global::Singleton<WorldBossManager>.Instance.EndWorldBossFight();
            if (!timedBossFight)
                ShowFailTip();
            Singleton<MessageManager>.Instance.CastEvent("Stage", "HeroDead");
            MonoSingleton<RoleLib>.Instance.StartCoroutine(ReviveLater());
        }

        private void ShowFailTip()
        {
            StageFailSoftTipUI tip = m_FailTip != null ? m_FailTip : UnityEngine.Object.FindObjectOfType<StageFailSoftTipUI>();
            if (tip == null && UIRoot.list.Count > 0)
            {
                // The first fall brings the tip's view in over the screen; later falls show it again.
                GameObject view = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("UI/Fight/StageFailSoftTip"));
                view.name = "StageFailSoftTip";
                view.transform.SetParent(UIRoot.list[0].transform, false);
                tip = view.GetComponent<StageFailSoftTipUI>();
            }
            m_FailTip = tip;
            if (tip != null)
                tip.gameObject.SetActive(true);
        }

        private StageFailSoftTipUI m_FailTip;

        private IEnumerator ReviveLater()
        {
            yield return new WaitForSeconds(ReviveDelay);
            SwitchSceneOnHeroRevive();
        }

        public void SwitchSceneOnHeroRevive()
        {
            Start();
        }

        /// <summary>
        /// The teammate of the team fight joins, following the main hero; like a boss it gets a
        /// SkillAICpt, which its AICpt switches on while it attacks.
        /// </summary>
        public void AddFriendHero()
        {
            Hero hero = RoleManager.Instance.MainHero();
            foreach (IRoleBehaviorData data in RoleManagerLogic.GiveMeFriendHero())
            {
                GameObject go = RoleManager.Instance.CreateRole(data);
                if (go == null)
                    continue;
                (go.GetComponent<SkillAICpt>() ?? go.AddComponent<SkillAICpt>()).Initialize(go.GetComponent<RoleCpt>());
                if (hero != null)
                    go.transform.position = hero.transform.position - hero.transform.forward;
            }
        }

        /// <summary>
        /// Ghosts come from other players through the server, which this fight does not ask.
        /// </summary>
        public void RequestAGhost()
        {
        }

        public void OnGhostHeroClick()
        {
        }

        /// <summary>
        /// Seconds a guild boss or world boss fight lasts; then the boss leaves and the fight ends
        /// with the damage done.
        /// </summary>
        public const float TimedBossFightSeconds = 30f;

        public float GuildBossFightCountDown { get; private set; }

        public float WorldBossFightCountDown { get; private set; }

        private Hero m_CurrentGhost;

        public void StartDungeonBossFight()
        {
            if (!GetChallengeAvailable())
                return;
            m_PendingDungeonBoss = true;
            ShowBossIntroFlag = true;
        }

        public void StartPVPFight()
        {
            if (!GetChallengeAvailable())
                return;
            m_PendingPVPEnemey = true;
            ShowBossIntroFlag = true;
        }

        /// <summary>
        /// The secret realm's boss comes once the room in hand is cleared; giving it up leaves the
        /// realm instead.
        /// </summary>
        public void StartSecretBossFight(bool bGiveUp = false)
        {
            if (bGiveUp)
            {
                m_PendingSecretBoss = false;
                PendingExitSecret();
                return;
            }
            if (CurrentStageType != StageType.Secret || m_FightingSecretBoss)
                return;
            m_PendingSecretBoss = true;
            ShowBossIntroFlag = true;
        }

        public void StartGuildBossFight()
        {
            if (!GetChallengeAvailable())
                return;
            m_PendingGuildBoss = true;
            ShowBossIntroFlag = true;
            GuildBossFightCountDown = TimedBossFightSeconds;
        }

        public void StartWorldBossFight()
        {
            if (!GetChallengeAvailable())
                return;
            m_PendingWorldBoss = true;
            ShowBossIntroFlag = true;
            WorldBossFightCountDown = TimedBossFightSeconds;
        }

        /// <summary>
        /// The hero goes into the secret realm once the room in hand is cleared.
        /// </summary>
        public void StartSecret()
        {
            if (CurrentStageType == StageType.Secret)
                return;
            m_pendingStartSecret = true;
        }

        /// <summary>
        /// The hero leaves the secret realm once the room in hand is cleared.
        /// </summary>
        public void PendingExitSecret()
        {
            if (CurrentStageType != StageType.Secret)
                return;
            m_PendingExitSecrect = true;
        }

        /// <summary>
        /// Back to the normal stage at once: the realm's fights are dropped.
        /// </summary>
        public void ExitSecret()
        {
            CurrentStageType = StageType.Normal;
            m_pendingStartSecret = m_PendingExitSecrect = false;
            m_PendingSecretBoss = m_FightingSecretBoss = m_FightingSecretMonsterGroup = false;
        }

        /// <summary>
        /// A ghost came from the server: it walks the stage as a hero of its player.
        /// </summary>
        public void OnGetGhostResponse(GetGhostResponse response)
        {
            if (response == null || !response.Success || m_CurrentGhost != null)
                return;
            AddGhostHero(MonoSingleton<RoleDataManager>.Instance.GiveMeAGhost(response));
        }

        public void AddGhostHero(IRoleBehaviorData heroBehaviorData)
        {
            RemoveCurrentGhost();
            GameObject go = RoleManager.Instance.CreateRole(heroBehaviorData);
            if (go == null)
                return;
            m_CurrentGhost = go.GetComponent<Hero>();
            Hero hero = RoleManager.Instance.MainHero();
            if (hero != null)
                go.transform.position = hero.transform.position + new Vector3(2f, 0f, 0f);
        }

        public void RemoveCurrentGhost()
        {
            if (m_CurrentGhost != null)
                m_CurrentGhost.Recycle();
            m_CurrentGhost = null;
        }

        /// <summary>
        /// The hero invades the ghost's world: the ghost is fought once the room is cleared.
        /// </summary>
        public void StartFightGhostEnemey()
        {
            if (m_CurrentGhost == null || !GetChallengeAvailable())
                return;
            RemoveCurrentGhost();
            m_PendingGhostEnemey = true;
            ShowBossIntroFlag = true;
        }

        /// <summary>
        /// An invader comes: the hero defends once the room is cleared.
        /// </summary>
        public void StartDefendGhostEnemey()
        {
            if (!CanBeInvaded())
                return;
            m_PendingInvadingGhostEnemey = true;
            ShowBossIntroFlag = true;
        }

        /// <summary>
        /// Only a running normal stage with no boss fight pending or running can be invaded.
        /// </summary>
        public bool CanBeInvaded()
        {
            return CurrentStageType == StageType.Normal && GetChallengeAvailable() && !m_InvadingGhostEnemey && !m_DefendingGhostEnemey;
        }

        /// <summary>
        /// The stage starts again from a clean state.
        /// </summary>
        public void ResetGame()
        {
            RemoveCurrentGhost();
            ClearAllMonsters();
            CurrentStageType = StageType.Normal;
            GamePaused = false;
            HeroAIOn = MonsterAIOn = true;
            Start();
        }

        /// <summary>
        /// Once a frame: the timed boss fights count down, and when one runs out its boss leaves.
        /// </summary>
        public void Update()
        {
            if (!Playing)
                return;
            if (m_FightingGuildBoss && GuildBossFightCountDown > 0f)
            {
                GuildBossFightCountDown = Mathf.Max(0f, GuildBossFightCountDown - Time.deltaTime);
                if (GuildBossFightCountDown == 0f)
                    ClearAllMonsters();
            }
            if (m_FightingWorldBoss && WorldBossFightCountDown > 0f)
            {
                WorldBossFightCountDown = Mathf.Max(0f, WorldBossFightCountDown - Time.deltaTime);
                if (WorldBossFightCountDown == 0f)
                    ClearAllMonsters();
            }
        }

        public void OnChatRoomShow()
        {
            MonoSingleton<IxdeZo.Camera.HeroCamera>.Instance.OnChatRoomShow();
        }

        public void OnChatRoomClose()
        {
            MonoSingleton<IxdeZo.Camera.HeroCamera>.Instance.OnChatRoomClose();
        }

        [Serializable]
        public class RoomRow
        {
            public int RoomID;
            public double X;
            public double Z;
            public double Radius;
            public List<int> NextRooms = new List<int>();
        }
    }
}
