using System.Collections.Generic;
using IxdeZo.DataInterface;

namespace IxdeZo.Data
{
    /// <summary>
    /// 怪物战斗数据接口
    /// </summary>
    public interface IRoleMonsterDataLogic
    {
        /// <summary>
        /// 堕落树人 + 撒泼小妖
        /// </summary>
        /// <returns>The some monster I role data.</returns>
        List<IRoleData> GetSomeMonsterIRoleData();

        /// <summary>
        /// 冰晶女王
        /// </summary>
        /// <returns>The boss I role data.</returns>
        List<IRoleData> GetBossIRoleData();

        /// <summary>
        /// Each method returns the roles for one kind of encounter; a list allows for fights with
        /// more than one enemy.
        /// </summary>
        List<IRoleData> GetDungeonBossIRoleData();

        List<IRoleData> GetPVPEnemyIRoleData();

        List<IRoleData> GetSecretMonsterIRoleData();

        List<IRoleData> GetSecretBossIRoleData();

        List<IRoleData> GetGuildBossIRoleData();
        /// <summary>
        /// These match the WorldBoss, Coin and Exp monster entries of the role manager.
        /// </summary>
        List<IRoleData> GetWorldBossIRoleData();
        List<IRoleData> GetCoinMonsterIRoleData();
        List<IRoleData> GetExpMonsterIRoleData();
    }

}
