/*
 * Unit view for behaviour code that Lua scripts can read; every property is read-only except
 * LifeBarScreenPos, a UnityEngine Vector2 that callers can also set, and two methods attach the
 * enemy RoleCpt and the unit's own RoleCpt.
 */
using System.Collections.Generic;
using IxdeZo.Data;
using IxdeZo.Role;
using IxdeZo.Skill;
using UnityEngine;
using XLua;

namespace IxdeZo.DataInterface
{
	/// <summary>
	/// 单位行为数据接口
	/// </summary>
	[LuaCallCSharp()]
	public interface IUnitBehaviorData
	{
		string RoleName{ get; }

		RoleTypeEnum RoleType{ get; }

		int RoleId{ get; }

		float MoveSpeed{ get; }

		float ModelRadius{ get; }

		float AttackInterval{ get; }

		bool IsCrit{ get; }

		bool HasHitAoe{ get; }

		float HitAoeRange{ get; }

		Vector2 LifeBarScreenPos{ get; set;}

		/// <summary>
		/// 角色动作获取角色主动技能和被动技能
		/// </summary>
		/// <value>The skills.</value>
		List<ISkillData> Skills{ get; }

		bool ALive{ get; }

		float HpRatio{ get; }

		void SetEnemy(RoleCpt enemyRoleCpt);
		void SetRoleCpt(RoleCpt selfRoleCpt);
	}
}
