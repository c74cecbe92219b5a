/*
 * Holds one role's fight values as plain settable properties behind IRoleData. A builder fills in
 * only what its source gives and leaves the rest at the constructor's defaults.
 */
using System.Collections.Generic;
using IxdeZo.DataInterface;

namespace IxdeZo.Data
{
    /// <summary>
    /// A role's table values as the fight reads them: the hero's come from the player's hero, a
    /// monster's from MonsterData scaled by the stage.
    /// </summary>
    public class RoleBaseData : IRoleData
    {
        public string RoleName { get; set; }
        public string OwnerName { get; set; }
        public RoleTypeEnum RoleType { get; set; }
        public float MoveSpeed { get; set; }
        public float AttackInterval { get; set; }
        public int RoleID { get; set; }
        public int RoleLevel { get; set; }
        /// <summary>
        /// RoleData reads this as ModelScale.
        /// </summary>
        public float ScaleValue { get; set; }
        public List<ISkillData> MySkillList { get; set; }
        public List<IPetData> MyPetList { get; set; }
        public List<IGeniusData> MyGeniusList { get; set; }
        public List<JewelSkillInfo> MyJewelSkillList { get; set; }
        public float Height { get; set; }
        /// <summary>
        /// RoleData reads this as ModelRadius.
        /// </summary>
        public float ColliderRadius { get; set; }
        public int MaterialID { get; set; }
        public RoleFightMode FightMode { get; set; }
        public float ShootRange { get; set; }
        /// <summary>
        /// Left at 0, a RoleData built from this starts with CurHP 0, so it is not alive and its
        /// HpRatio is 0.
        /// </summary>
        public float MaxHP { get; set; }
        public float Attack { get; set; }
        public DamageType DamageType { get; set; }
        public float Armour { get; set; }
        public float MagicRes { get; set; }
        public float Dodge { get; set; }
        public float Hit { get; set; }
        public float Tenacity { get; set; }
        /// <summary>
        /// RoleData.RollCrit compares Random.value against this, so it is a chance from 0 to 1. At
        /// 0 no hit is critical.
        /// </summary>
        public float Crit { get; set; }
        public float Arp { get; set; }
        public float Mgp { get; set; }

        /// <summary>A teammate's hero: it follows the main hero.</summary>
        public bool IsFriendHero { get; set; }

        /// <summary>
        /// The lists start empty rather than null, so RoleData's constructor can walk MySkillList
        /// without a check. A role left at the defaults is a melee role that deals physical damage
        /// at scale 1.
        /// </summary>
        public RoleBaseData()
        {
            ScaleValue = 1f;
            ColliderRadius = 0.5f;
            Height = 2f;
            FightMode = RoleFightMode.Melee;
            DamageType = DamageType.PhysicalDamage;
            MySkillList = new List<ISkillData>();
            MyPetList = new List<IPetData>();
            MyGeniusList = new List<IGeniusData>();
            MyJewelSkillList = new List<JewelSkillInfo>();
        }
    }
}
