using System.Collections.Generic;
using IxdeZo.Data;
using XLua;

namespace IxdeZo.DataInterface
{
	/// <summary>
	/// 角色数据接口，负责给UI层展示和战斗层提供角色信息获取的出口
	/// </summary>
	public interface IRoleData
	{
		string RoleName{ get; }

		RoleTypeEnum RoleType{ get; }

		float MoveSpeed{ get; }

		float AttackInterval{ get; }

		/// <summary>
		/// This ID combines the job ID and the advancement level, so it is not just the job.
		/// </summary>
		int RoleID{ get; }//角色ID = 职业ID + 进阶等级

		int RoleLevel{ get; }

		float ScaleValue{ get; }

		/// <summary>
		/// The skill, pet, genius and jewel skill lists are all read through this interface.
		/// </summary>
		List<ISkillData> MySkillList{ get; }

		List<IPetData> MyPetList{ get; }

		List<IGeniusData> MyGeniusList{ get; }

		List<JewelSkillInfo> MyJewelSkillList{ get; }

		float Height{ get; }

		float ColliderRadius{ get; }

		int MaterialID{ get; }

		RoleFightMode FightMode{ get; }

		float ShootRange{ get; }

		#region New_Attri_Part
		/// <summary>
		/// 角色 生命值.
		/// </summary>
		/// <value>The max HP.</value>
		float MaxHP{ get; }

		/// <summary>
		/// 物攻/魔攻
		/// </summary>
		/// <value>The attack.</value>
		float Attack{ get; }

		/// <summary>
		/// 物伤类型/魔法类型
		/// </summary>
		/// <value>The type of the damage.</value>
		DamageType DamageType{ get; }

		/// <summary>
		/// 物防 
		/// </summary>
		/// <value>The armour.</value>
		float Armour{ get; }

		/// <summary>
		/// 魔抗
		/// </summary>
		/// <value>The magic res.</value>
		float MagicRes{ get; }

		/// <summary>
		/// 闪避率
		/// </summary>
		/// <value>The dodge.</value>
		float Dodge{ get; }

		/// <summary>
		/// 命中率
		/// </summary>
		/// <value>The hit.</value>
		float Hit{ get; }

		/// <summary>
		/// 韧性
		/// </summary>
		/// <value>The tenacity.</value>
		float Tenacity{ get; }

		/// <summary>
		/// 暴击
		/// </summary>
		/// <value>The crit.</value>
		float Crit{ get; }
		/// <summary>
		/// 物理穿透
		/// </summary>
		float Arp{get;}
		/// <summary>
		/// 魔法穿透
		/// </summary>
		float Mgp{get;}
		#endregion
	}

	/// <summary>
	/// 角色逻辑数据接口，提供获取角色库数据和技能库数据
	/// </summary>
	[LuaCallCSharp()]
	public interface IRoleLogic
	{
		/// <summary>
		/// 简约版:给我一个主角
		/// </summary>
		/// <returns>The me a hero.</returns>
		IRoleData GiveMeAHero();

		/// <summary>
		/// 精简版:给我一些怪物
		/// </summary>
		/// <returns>The me some monster.</returns>
		List<IRoleData> GiveMeSomeMonster();

		/// <summary>
		/// 命令战斗系统处理被击
		/// </summary>
		void ProcessHit(IRoleData roleFrom, ISkillData skillUsed, IRoleData roleTo, float attackPriority);
		/// <summary>
		/// 命令战斗系统呼叫所有帮手
		/// </summary>
		void CallHelpers(IRoleData roleFrom, ISkillData skillUsed, out List<IRoleData> helpers);
	}



	/// <summary>
	/// Hands combat the roles for each encounter type and takes in hit and skill events.
	/// </summary>
	[LuaCallCSharp()]
	public interface IRoleManagerLogic
	{
		/// <summary>
		/// 给我主角
		/// </summary>
		/// <returns>The a hero.</returns>
		IRoleBehaviorData GiveMeAHero();
		/// <summary>
		/// Friend heroes come as a list, which may hold none.
		/// </summary>
		List<IRoleBehaviorData> GiveMeFriendHero();

		/// <summary>
		/// 给我骷髅profile
		/// </summary>
		/// <returns>The some profile.</returns>
		List<IRoleBehaviorData> GiveMeSomeMonster();

		/// <summary>
		/// 给我冰晶女王
		/// </summary>
		/// <returns>The some profile.</returns>
		List<IRoleBehaviorData> GiveMeBoss();

		/// <summary>
		/// 给我地牢boss
		/// </summary>
		/// <returns>The me dungeon boss.</returns>
		List<IRoleBehaviorData> GiveMeDungeonBoss();

		/// <summary>
		/// 给我竞技场的对手
		/// </summary>
		/// <returns>The me PV p enemey.</returns>
		List<IRoleBehaviorData> GiveMePVPEnemey();

		/// <summary>
		/// 给我怪
		/// </summary>
		/// <returns>The some secret monster.</returns>
		List<IRoleBehaviorData> GiveMeSomeSecretMonster();

		/// <summary>
		/// 给我秘境boss
		/// </summary>
		/// <returns>The me a secret boss.</returns>
		List<IRoleBehaviorData> GiveMeSecretBoss();

		/// <summary>
		/// 给我军团boss
		/// </summary>
		/// <returns>The me guild boss.</returns>
		List<IRoleBehaviorData> GiveMeGuildBoss();

		/// <summary>
		/// The world boss, coin and exp encounters are looked up the same way as the other groups.
		/// </summary>
		List<IRoleBehaviorData> GiveMeWorldBoss();

		List<IRoleBehaviorData> GiveMeCoinMonster();

		List<IRoleBehaviorData> GiveMeExpMonster();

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
