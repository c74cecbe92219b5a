/*
 * Role view for behaviour code that Lua scripts can read, with read-only identity, movement,
 * attack, skill and health data plus two setters that attach the enemy RoleCpt and the role's own
 * RoleCpt.
 */
using System.Collections.Generic;
using IxdeZo.Data;
using IxdeZo.Role;
using IxdeZo.Skill;
using XLua;

namespace IxdeZo.DataInterface
{
	/// <summary>
	/// 角色行为数据接口
	/// </summary>
	[LuaCallCSharp()]
	public interface IRoleBehaviorData
	{
		string RoleName{ get; }

		RoleTypeEnum RoleType{ get; }

		int RoleId{ get; }

		float MoveSpeed{ get; }

		float ModelRadius{ get; }

		float ModelScale{ get; }

		float AttackInterval{ get; }

		bool IsCrit{ get; }

		bool HasHitAoe{ get; }

		float HitAoeRange{ get; }

		/// <summary>
		/// Skills are listed as RoleSkillData here, while IUnitBehaviorData lists them as
		/// ISkillData.
		/// </summary>
		List<RoleSkillData> Skills{ get; }

		bool ALive{ get; }

		float HpRatio{ get; }

		RoleFightMode FightMode{ get; }

		float ShootRange{ get; }

		void SetEnemy(RoleCpt enemyRoleCpt);
		void SetRoleCpt(RoleCpt selfRoleCpt);
	}
}
