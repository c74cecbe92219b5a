using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace IxdeZo.DataInterface
{
	/// <summary>
	/// The older form of the manager, offering only the hero and common monsters.
	/// </summary>
	[LuaCallCSharp()]
	public interface IUnitManagerLogic
	{
		/// <summary>
		/// 给我主角
		/// </summary>
		/// <returns>The a hero.</returns>
		IUnitBehaviorData GiveMeAHero();

		/// <summary>
		/// 给我骷髅profile
		/// </summary>
		/// <returns>The some profile.</returns>
		List<IUnitBehaviorData> GiveMeSomeMonster();

		/// <summary>
		/// 命令战斗系统处理被击
		/// </summary>
		/// <param name="hitMessage">Hit message.</param>
		void ProcessHit(HitMessage hitMessage);

		/// <summary>
		/// 命令战斗系统处理自身技能
		/// </summary>
		/// <param name="skillMessage">Skill message.</param>
		void ProcessSkillSelf (SkillMessage skillMessage);

		/// <summary>
		/// 命令战斗系统处理被技能击中
		/// </summary>
		/// <param name="skillMessage">Skill message.</param>
		void ProcessSkillHit (SkillMessage skillMessage);
	}
}
