using System.Collections.Generic;
using IxdeZo.DataInterface;
using IxdeZo.Role;
using IxdeZo.Skill;
using UnityEngine;

namespace IxdeZo.Data
{
    /// <summary>
    /// The player's role in play (Me) and its skills.
    /// </summary>
    public class RoleDataManager : MonoSingleton<RoleDataManager>, IRoleManagerLogic
    {
        private static RoleDataManager me;

        public static RoleDataManager Me
        {
            get
            {
                if (me == null)
                {
                    me = Instance;
                }
                return me;
            }
        }

        public List<RoleSkillData> Skills = new List<RoleSkillData>();

        public List<MonsterData> MonsterDataList = new List<MonsterData>();

        /// <summary>
        /// Monsters in one wave.
        /// </summary>
        public int MonstersPerWave = 3;

        private void LoadMonsters()
        {
            if (MonsterDataList.Count == 0)
            {
                JsonHelper.LoadJson_ListFromAB("MonsterData", MonsterDataList);
            }
        }

        /// <summary>
        /// The player's hero as the fight sees it: its values grow with its level, and it brings
        /// the skills in its slots.
        /// </summary>
        public IRoleBehaviorData GiveMeAHero()
        {
            HeroInfo heroInfo = User.Me.CurHero;
            RoleBaseData data = MakeHeroData(heroInfo.HeroType.ToString(), heroInfo.UserHeroName, RoleTypeEnum.Hero, heroInfo.HeroType, heroInfo.CurLevel);
            data.RoleID = heroInfo.ID;
            data.Crit = 0.1f;
            foreach (SkillInfo skill in heroInfo.SkillSlotInfo.Values)
            {
                if (skill == null)
                    continue;
                SkillData row = MonoSingleton<LocalData>.Instance.SkillDataList.Find(s => s.ID == skill.Id);
                if (row != null)
                    data.MySkillList.Add(new RoleSkillBaseData(row, skill.CurrentLevel));
            }
            foreach (PetInfo pet in heroInfo.CurrentPetSlot.Values)
            {
                if (pet != null)
                    data.MyPetList.Add(pet);
            }
            RoleData roleData = new RoleData(data);
            Skills = roleData.Skills;
            return roleData;
        }

        /// <summary>
        /// In the secret realm, the teammate chosen for the team fight.
        /// </summary>
        public List<IRoleBehaviorData> GiveMeFriendHero()
        {
            List<IRoleBehaviorData> list = new List<IRoleBehaviorData>();
            FriendInfo mate = Singleton<SecretStageManager>.Instance.MyTeammate;
            if (mate != null && IxdeZo.Utils.Singleton<IxdeZo.Stage.StageShell>.Instance.CurrentStageType == IxdeZo.Stage.StageShell.StageType.Secret)
            {
                RoleBaseData data = MakeHeroData(mate.HType.ToString(), mate.Name, RoleTypeEnum.Hero, mate.HType, mate.CurLevel);
                data.IsFriendHero = true;
                // The teammate brings its class's skills that need no honour, at their first level.
                foreach (SkillData row in MonoSingleton<LocalData>.Instance.SkillDataList.FindAll(s => s.HeroType == data.RoleName && s.UnlockHonour == 0))
                    data.MySkillList.Add(new RoleSkillBaseData(row, 1));
                list.Add(new RoleData(data));
            }
            return list;
        }

        /// <summary>
        /// A wave of the current stage: random common monsters, stronger the farther the stage.
        /// </summary>
        public List<IRoleBehaviorData> GiveMeSomeMonster()
        {
            LoadMonsters();
            List<MonsterData> common = MonsterDataList.FindAll(m => !m.IsBoss);
            List<IRoleBehaviorData> list = new List<IRoleBehaviorData>();
            for (int i = 0; i < MonstersPerWave && common.Count > 0; i++)
            {
                list.Add(MakeMonster(common[Random.Range(0, common.Count)]));
            }
            return list;
        }

        /// <summary>
        /// The boss the current stage's row names, at the row's monster level (as its popup shows it).
        /// </summary>
        public List<IRoleBehaviorData> GiveMeBoss()
        {
            StageInfo stage = Singleton<StageManager>.Instance.CurrentStage;
            return stage == null ? new List<IRoleBehaviorData>() : MakeMonsters(stage.GetBoss());
        }

        private IRoleBehaviorData MakeMonster(MonsterData row)
        {
            return MakeMonster(row, Singleton<StageManager>.Instance.CurrentStageID);
        }

        private IRoleBehaviorData MakeMonster(MonsterData row, int stage)
        {
            float grow = 1f + 0.25f * (stage - 1);
            RoleBaseData data = new RoleBaseData();
            data.RoleName = row.ModelName;
            data.OwnerName = row.Name;
            data.RoleType = RoleTypeEnum.Monster;
            data.RoleID = row.ID;
            data.RoleLevel = stage;
            data.MoveSpeed = (float)row.MoveSpeed;
            data.AttackInterval = (float)row.AttackInterval;
            data.MaxHP = (float)row.MaxHP * grow;
            data.Attack = (float)row.Attack * grow;
            data.Armour = (float)row.Armour * grow;
            data.ScaleValue = row.Scale > 0 ? (float)row.Scale : 1f;
            foreach (int skillId in new int[] { row.MSkill1_ID, row.MSkill2_ID, row.ExSkill_ID })
            {
                MonsterSkillInfo skill;
                if (Singleton<MonsterSkillManager>.Instance.MSkillDic.TryGetValue(skillId, out skill))
                    data.MySkillList.Add(skill);
            }
            return new RoleData(data);
        }

        /// <summary>
        /// Another player's hero passing as a ghost.
        /// </summary>
        public IRoleBehaviorData GiveMeAGhost(IxdeZo.GetGhostResponse ghost)
        {
            HeroType heroType = (HeroType)ghost.HeroType;
            return new RoleData(MakeHeroData(heroType.ToString(), ghost.UserName, RoleTypeEnum.Ghost, heroType, ghost.HeroLevel));
        }

        /// <summary>
        /// The arena opponent being challenged: its hero, in a model that fights as an enemy.
        /// </summary>
        public List<IRoleBehaviorData> GiveMePVPEnemey()
        {
            List<IRoleBehaviorData> list = new List<IRoleBehaviorData>();
            PvpManager pvp = Singleton<PvpManager>.Instance;
            PvpSimpleInfo opponent = pvp.OpponentList.Find(o => o.HeroUUID == pvp.CurrentOpponent);
            if (opponent != null)
                list.Add(new RoleData(MakeHeroData("Pvp" + opponent.HeroType, opponent.UserHeroName, RoleTypeEnum.Monster, opponent.HeroType, opponent.CurLevel)));
            return list;
        }

        /// <summary>
        /// A hero's fight values, the player's own or another player's: they grow with its level.
        /// </summary>
        private RoleBaseData MakeHeroData(string roleName, string owner, RoleTypeEnum roleType, HeroType heroType, int heroLevel)
        {
            int level = System.Math.Max(1, heroLevel);
            RoleBaseData data = new RoleBaseData();
            data.RoleName = roleName;
            data.OwnerName = owner;
            data.RoleType = roleType;
            data.RoleID = (int)heroType;
            data.RoleLevel = level;
            data.MoveSpeed = 3f;
            data.AttackInterval = 1f;
            data.MaxHP = 200f + 40f * level;
            data.Attack = 20f + 5f * level;
            data.Armour = 5f + level;
            data.FightMode = heroType == HeroType.Archer || heroType == HeroType.Mage ? RoleFightMode.Shoot : RoleFightMode.Melee;
            data.ShootRange = 4f;
            return data;
        }

        /// <summary>
        /// The boss of the dungeon being fought, at the dungeon's boss level.
        /// </summary>
        public List<IRoleBehaviorData> GiveMeDungeonBoss()
        {
            DungeonInfo dungeon = Singleton<DungeonManager>.Instance.CurSelect;
            return dungeon == null ? new List<IRoleBehaviorData>() : MakeTableMonster(dungeon.Data.BossId, dungeon.Data.BossLevel);
        }

        public List<IRoleBehaviorData> GiveMeSomeSecretMonster()
        {
            return MakeMonsters(Singleton<SecretStageManager>.Instance.GetSomeMonsters());
        }

        public List<IRoleBehaviorData> GiveMeSecretBoss()
        {
            return MakeMonsters(Singleton<SecretStageManager>.Instance.GetSecretBoss());
        }

        private List<IRoleBehaviorData> MakeMonsters(List<MonsterInfo> monsters)
        {
            List<IRoleBehaviorData> list = new List<IRoleBehaviorData>();
            foreach (MonsterInfo monster in monsters)
                list.AddRange(MakeTableMonster(monster.ID, monster.Level));
            return list;
        }

        public List<IRoleBehaviorData> GiveMeGuildBoss()
        {
            GuildBossInfo boss = Singleton<GuildDataManager>.Instance.CurSelectGuildBoss;
            return MakeTableMonster(boss == null ? 0 : boss.BOSSID, Singleton<StageManager>.Instance.CurrentStageID);
        }

        public List<IRoleBehaviorData> GiveMeWorldBoss()
        {
            WorldBossData boss = Singleton<WorldBossManager>.Instance.CurSelectWorldBoss;
            return MakeTableMonster(boss.BossIDInAllList, boss.BossLevel);
        }

        /// <summary>
        /// The monster a table names by its id, at the table's level.
        /// </summary>
        private List<IRoleBehaviorData> MakeTableMonster(int monsterId, int level)
        {
            LoadMonsters();
            List<IRoleBehaviorData> list = new List<IRoleBehaviorData>();
            MonsterData row = MonsterDataList.Find(m => m.ID == monsterId);
            if (row != null)
                list.Add(MakeMonster(row, System.Math.Max(1, level)));
            return list;
        }

        public List<IRoleBehaviorData> GiveMeCoinMonster() { return new List<IRoleBehaviorData>(); }

        public List<IRoleBehaviorData> GiveMeExpMonster() { return new List<IRoleBehaviorData>(); }

        /// <summary>
        /// A normal attack lands on its target and on the others caught in its area.
        /// </summary>
        public void ProcessHit(HitMessage hitMessage)
        {
            float attack = AttackOf(hitMessage.RoleFrom) * hitMessage.DamageRatio * (hitMessage.IsCrit ? 2f : 1f);
            DealDamage(hitMessage.RoleFrom, hitMessage.RoleTo, attack, hitMessage.IsCrit);
            if (hitMessage.RolesHitAoe != null)
            {
                foreach (RoleCpt role in hitMessage.RolesHitAoe)
                {
                    if (role != hitMessage.RoleTo)
                        DealDamage(hitMessage.RoleFrom, role, attack, hitMessage.IsCrit);
                }
            }
        }

        /// <summary>
        /// A skill on its caster: a stun skill readies nothing, a healing skill heals.
        /// </summary>
        public void ProcessSkillSelf(SkillMessage skillMessage)
        {
            if (skillMessage.SkillData.SkillBaseData.SkillEffect == RoleSkillEffect.HealOverTime_EternalFire && skillMessage.RoleFrom.RoleData != null)
                skillMessage.RoleFrom.RoleData.RestoreHP(skillMessage.SkillData.SkillBaseData.SkillValue);
            UHUD.UHUDText hud = Object.FindObjectOfType<UHUD.UHUDText>();
            if (hud != null)
                hud.NewBuffText(skillMessage.SkillData.SkillBaseData.SkillEffect, skillMessage.RoleFrom.transform);
        }

        /// <summary>
        /// A skill hits: the skill's share of the attack plus its fixed damage; stun skills stun
        /// for the skill's lasting time.
        /// </summary>
        public void ProcessSkillHit(SkillMessage skillMessage)
        {
            IxdeZo.DataInterface.ISkillData skill = skillMessage.SkillData.SkillBaseData;
            float damage = AttackOf(skillMessage.RoleFrom) * Mathf.Max(skill.SkillValue, 1f) + skill.SkillFixDamage;
            DealDamage(skillMessage.RoleFrom, skillMessage.RoleTo, damage, false);
            if (skill.SkillEffect.ToString().StartsWith("StunTarget") && skillMessage.RoleTo.RoleBehaviorData.ALive)
                skillMessage.RoleTo.Stun(Mathf.Max(skill.SkillLastTime, 1f));
        }

        private static float AttackOf(RoleCpt role)
        {
            return role != null && role.RoleData != null ? role.RoleData.BaseData.Attack : 0f;
        }

        /// <summary>
        /// Takes the damage, less the target's armour (at least 1), off the target's life, shows
        /// it, books it, and counts a monster killed.
        /// </summary>
        public float DealDamage(RoleCpt from, RoleCpt to, float attack, bool isCrit)
        {
            if (to == null || to.RoleData == null || !to.RoleData.ALive || to.RoleData.IsUnderFakeDead)
                return 0f;
            float damage = Mathf.Max(1f, attack - to.RoleData.BaseData.Armour);
            float taken = to.RoleData.TakeDamage(damage);
            UHUD.UHUDText hud = Object.FindObjectOfType<UHUD.UHUDText>();
            if (hud != null && taken > 0f)
                hud.NewText(((int)Mathf.Ceil(taken)).ToString(), to.transform, isCrit ? Color.yellow : (to is Hero ? Color.red : Color.white));
            System.Collections.Hashtable hash = new System.Collections.Hashtable();
            hash["newValue"] = new CombatLog(from, to, taken);
            hash["isCrit"] = isCrit;
            // The combat log books the heroes' damage (DamageAccount reads its source as a hero).
            if (from is Hero)
                Singleton<MessageManager>.Instance.CastEvent("Stage", "NewCombatLog", hash);
            if (!to.RoleData.ALive && to.RoleBehaviorData.RoleType == RoleTypeEnum.Monster)
                Singleton<StageManager>.Instance.OnMonsterKilled();
            return taken;
        }

        /// <summary>
        /// Brings a role back to full life, out of any fake death.
        /// </summary>
        public void RebornAndRestoreAllHP(RoleCpt role)
        {
            if (role == null || role.RoleData == null)
                return;
            role.RoleData.CurHP = role.RoleData.BaseData.MaxHP;
            role.RoleData.IsUnderFakeDead = false;
            role.RoleData.IsReborning = false;
        }
    }
}
