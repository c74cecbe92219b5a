/*
 * Supplies IRoleData for the hero, and a list of IRoleData for the friend heroes.
 */
using System.Collections.Generic;
using IxdeZo.DataInterface;

namespace IxdeZo.Data
{
    /// <summary>
    /// 英雄战斗数据接口
    /// </summary>
    public interface IRoleHeroDataLogic
    {

        IRoleData GetHeroIRoleData();

        List<IRoleData> GetFriendIRoleData();
    }
}
