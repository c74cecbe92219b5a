/*
 * Wraps one role's base values with its fight state. Current life starts at the base MaxHP, and
 * each base skill gets its own RoleSkillData. The role's own component and its enemy are attached
 * afterwards through SetRoleCpt and SetEnemy. TakeDamage and RestoreHP keep CurHP between 0 and
 * MaxHP, and RollCrit sets the result that IsCrit reports.
 */
using System.Collections.Generic;
using IxdeZo.DataInterface;
using IxdeZo.Role;
using IxdeZo.Skill;
using UnityEngine;

namespace IxdeZo.Data
{
    /// <summary>
    /// A role in the fight: its base values, its life and its state. The role's component reads it
    /// through IRoleBehaviorData.
    /// </summary>
    public class RoleData : IRoleBehaviorData
    {
        public IRoleData BaseData;
        public float CurHP;
        public bool IsUnderFakeDead;
        public bool IsReborning;
        public RoleCpt SelfRoleCpt;
        public RoleCpt EnemyRoleCpt;
        /// <summary>
        /// Built once in the constructor. Skills hands out this same list.
        /// </summary>
        private readonly List<RoleSkillData> _skills = new List<RoleSkillData>();
        /// <summary>
        /// Keeps the last roll until the next RollCrit, and is false before the first one.
        /// </summary>
        private bool _isCrit;

        public RoleData(IRoleData baseData)
        {
            BaseData = baseData;
            CurHP = baseData.MaxHP;
            foreach (ISkillData skill in baseData.MySkillList)
            {
                RoleSkillData roleSkillData = new RoleSkillData();
                roleSkillData.Init(skill);
                _skills.Add(roleSkillData);
            }
        }

        public string RoleName { get { return BaseData.RoleName; } }
        public RoleTypeEnum RoleType { get { return BaseData.RoleType; } }
        public int RoleId { get { return BaseData.RoleID; } }
        public float MoveSpeed { get { return BaseData.MoveSpeed; } }
        public float ModelRadius { get { return BaseData.ColliderRadius; } }
        public float ModelScale { get { return BaseData.ScaleValue; } }
        public float AttackInterval { get { return BaseData.AttackInterval; } }
        public bool IsCrit { get { return _isCrit; } }
        public bool HasHitAoe { get { return false; } }
        public float HitAoeRange { get { return 0f; } }
        public List<RoleSkillData> Skills { get { return _skills; } }
        /// <summary>
        /// Zero life counts as dead. IsUnderFakeDead is a separate flag that CurHP does not change.
        /// </summary>
        public bool ALive { get { return CurHP > 0f; } }
        /// <summary>
        /// A MaxHP of 0 gives 0 instead of a division by zero. CurHP 50 of MaxHP 200 gives 0.25.
        /// </summary>
        public float HpRatio { get { return BaseData.MaxHP > 0f ? Mathf.Clamp(CurHP / BaseData.MaxHP, 0f, 1f) : 0f; } }
        public RoleFightMode FightMode { get { return BaseData.FightMode; } }
        public float ShootRange { get { return BaseData.ShootRange; } }

        public void SetEnemy(RoleCpt enemyRoleCpt)
        {
            EnemyRoleCpt = enemyRoleCpt;
        }

        public void SetRoleCpt(RoleCpt selfRoleCpt)
        {
            SelfRoleCpt = selfRoleCpt;
        }

        /// <summary>
        /// Rolls the next attack: a critical hit comes with the chance Crit (0 to 1).
        /// </summary>
        public bool RollCrit()
        {
            // With Crit 0.1, about one attack in ten is critical.
            _isCrit = Random.value < BaseData.Crit;
            return _isCrit;
        }

        /// <summary>
        /// Takes damage off the life, never below zero; returns what was taken.
        /// </summary>
        public float TakeDamage(float damage)
        {
            // With CurHP 30, a damage of 50 takes 30 and leaves 0. A negative damage takes 0, so
            // damage never heals.
            float taken = Mathf.Min(CurHP, Mathf.Max(0f, damage));
            CurHP -= taken;
            return taken;
        }

        public void RestoreHP(float ratio)
        {
            // With MaxHP 200, CurHP 150 and ratio 0.5, the result is min(200, 250) = 200. ALive is
            // not checked, so a role at 0 life given a positive ratio is alive again.
            CurHP = Mathf.Min(BaseData.MaxHP, CurHP + BaseData.MaxHP * ratio);
        }
    }
}
