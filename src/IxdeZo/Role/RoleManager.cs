#region FileInfo
/**********
 * 模块名：角色管理类
 * 开始时间：20160125
 * 结束时间：
 * 版    本：1.0.0
 * 功能描述：角色管理类
 **********/
#endregion

#region Header
// Namespace
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IxdeZo;
using IxdeZo.Utils;
using IxdeZo.DataInterface;
using Moba.Framework.FiniteStateMachine;
using IxdeZo.Framework;
using XLua;
#endregion


namespace IxdeZo.Role
{
    /// <summary>
    /// Tracks every role created through CreateRole in m_Roles and answers queries over that list:
    /// heroes, monsters, enemies, teammates and roles in a block. Creation and recycling are
    /// delegated to RoleLib, and pets pass straight through to RoleLib without being tracked. The
    /// XLua attribute exposes the class to Lua.
    /// </summary>
    [LuaCallCSharp(GenFlag.No)]
    public class RoleManager : Singleton<RoleManager>
    {
        /// <summary>
        /// Cache for GetHero. It holds whatever MyHero last returned and is refreshed only when the
        /// cached object is null or inactive.
        /// </summary>
        private RoleCpt m_Hero = null;
        /// <summary>
        /// Holds only roles from CreateRole that have not been recycled through this class. Every
        /// query below scans this list in insertion order.
        /// </summary>
        private List<GameObject> m_Roles = new List<GameObject>();  // 角色集

        public void Reset()
        {
            // Iterates over a copy because RecycleRole removes entries from m_Roles, and changing
            // a List during foreach over it throws InvalidOperationException.
            GameObject[] roles = new GameObject[m_Roles.Count];
            m_Roles.CopyTo(roles);
            foreach (var obj in roles)
            {
                RoleCpt cpt = obj.GetComponent<RoleCpt>();
                RecycleRole(cpt);
            }

            // The list should already be empty after the loop; Clear also drops anything left
            // over.
            m_Roles.Clear();
        }

        /// <summary>
        /// 创建角色
        /// </summary>
        /// <param name="iRoleData"></param>
        /// <returns></returns>
        public GameObject CreateRole(IRoleBehaviorData iRoleData, bool IsBoss = false)
        {
            // Returns null when RoleLib has no pool for the role's name, for example before
            // loading has finished.
            GameObject go = RoleLib.Instance.ApplyRole(iRoleData, IsBoss);

            if (go != null)
            {
                // Only successful creations are tracked, so queries never meet a null entry from
                // here.
                m_Roles.Add(go);

                RoleCpt cptRole = go.GetComponent<RoleCpt>();
            }

            return go;
        }

        /// <summary>
        /// 回收角色
        /// </summary>
        /// <param name="cptRole"></param>
        public void RecycleRole(RoleCpt cptRole)
        {
            // Removes the object from tracking even when RoleLib does not find its pool.
            m_Roles.Remove(cptRole.gameObject);
            RoleLib.Instance.RecycleRole(cptRole);
        }

        public void UpdateRole(IRoleData iRoleData)
        {

        }

        /// <summary>
        /// Pets are not added to m_Roles, so no query in this class returns them.
        /// </summary>
        public GameObject CreatePet(IPetData petData, RoleCpt targetRoleCpt)
        {
            GameObject go = RoleLib.Instance.ApplyPet(petData, targetRoleCpt);
            return go;
        }

        public void RecyclePet(PetCpt cptPet)
        {
            RoleLib.Instance.RecyclePet(cptPet);
        }
        
        /// <summary>
        /// Same result as GetHero, including its caching.
        /// </summary>
        public RoleCpt Me
        {
            get { return GetHero(); }
        }

        /// <summary>
        /// Returns the first alive Hero with IsMainHero set, or null.
        /// </summary>
        public Hero MainHero()
        {
            foreach (var go in m_Roles)
            {
                Hero hero = go.GetComponent<Hero>();
                if (hero != null)
                {
                    if (hero.RoleBehaviorData.ALive)
                    {
                        if (hero.IsMainHero)
                            return hero;
                    }
                }
            }
            return null;
        }

        public Hero GetHero() 
        {
            // The cached hero is reused while its object is active. Once it has been recycled
            // (deactivated), the list is scanned again.
            if (m_Hero != null && m_Hero.gameObject.activeSelf)
            {
                return m_Hero as Hero;
            }
            else
            {
                // MyHero can return null, so the cache is left null and the next call scans again.
                m_Hero = MyHero();
            }
            
            return m_Hero as Hero;
        }

        /// <summary>
        /// Returns the live list, not a copy, so callers that change it change what every query
        /// sees.
        /// </summary>
        public List<GameObject> AllRoles
        {
            get{ return m_Roles; }
        }

        /// <summary>
        /// 获得所有玩家阵营（包括npc）的英雄列表
        /// </summary>
        /// <returns></returns>
        public List<Hero> FriendHeroes()
        {
            // Collects alive heroes with IsFriendHero set.
            List<Hero> lsHero = new List<Hero>();
            foreach (var go in m_Roles)
            {
                Hero hero = go.GetComponent<Hero>();
                if (hero != null)
                {
                    if( hero.RoleBehaviorData.ALive )
                    {
                        if (hero.IsFriendHero)
                            lsHero.Add(hero);
                    }
                }
            }
            return lsHero;
        }

        public List<Hero> AllHeroes()
        {
            // Includes alive heroes of any flag whose RoleType is not Ghost.
            List<Hero> lsHero = new List<Hero>();
            foreach (var go in m_Roles)
            {
                Hero hero = go.GetComponent<Hero>();
                if (hero != null)
                {
                    if (hero.RoleBehaviorData.ALive && hero.RoleBehaviorData.RoleType != RoleTypeEnum.Ghost)
                        lsHero.Add(hero);
                }
            }
            return lsHero;
        }

        /// <summary>
        /// Returns the first Hero that is not IsFriendHero and whose RoleType is not Ghost. Unlike
        /// the other queries, this one does not check ALive.
        /// </summary>
        public Hero MyHero()
        {
            foreach (var go in m_Roles)
            {
                Hero hero = go.GetComponent<Hero>();
                if (hero != null)
                {
                    if (hero.IsFriendHero == false)
                    {
                        if (hero.RoleBehaviorData.RoleType != RoleTypeEnum.Ghost)
                            return hero;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Lazy: the list is read as the caller enumerates, so creating or recycling roles while
        /// enumerating throws. The same holds for FollowHeros, Monsters, Roles and RolesInBlock.
        /// </summary>
        public IEnumerable<Hero> AllHero()
        {
            foreach (var go in m_Roles)
            {
                Hero hero = go.GetComponent<Hero>();
                if (hero != null)
                {
                    if (hero.IsMainHero)
                    {
                        if (hero.RoleBehaviorData.ALive)
                            yield return hero;
                    }
                }
            }
        }

        public IEnumerable<Hero> FollowHeros()
        {
            foreach (var go in m_Roles)
            {
                Hero hero = go.GetComponent<Hero>();
                if (hero != null)
                {
                    // Follow heroes are alive heroes that are neither the main hero nor flagged by
                    // IsGhostHero.
                    if (hero.IsMainHero == false && !hero.IsGhostHero)
                    {
                        if( hero.RoleBehaviorData.ALive )
                            yield return hero;
                    }
                }
            }
        }

        /// <summary>
        /// Materializes FollowHeros into a new list, which is safe to hold while m_Roles changes.
        /// </summary>
        public List<Hero> GetFollowHeros()
        {
            List < Hero > res = new List<Hero>();

            foreach (var hero in FollowHeros())
            {
                res.Add(hero);
            }

            return res;
        }

        /// <summary>
        /// Yields alive objects that carry a Monster component, whatever their RoleType.
        /// </summary>
        public IEnumerable<Monster> Monsters()
        {
            foreach (var go in m_Roles)
            {
                Monster monster = go.GetComponent<Monster>();
                if (monster != null)
                {
                    if( monster.RoleBehaviorData.ALive )
                        yield return monster;
                }
            }
        }

        public IEnumerable<RoleCpt> Roles()
        {
            foreach (var go in m_Roles)
            {
                RoleCpt role = go.GetComponent<RoleCpt>();
                if (role != null)
                {
                    yield return role;
                }
            }
        }

        /// <summary>
        /// 通过data获得roleCpt
        /// </summary>
        /// <param name="iRoleData"></param>
        /// <returns></returns>
        public RoleCpt GetRole(IRoleBehaviorData iRoleData)
        {
            var roles = Roles();

            foreach (var role in roles)
            {
                // Compares data by reference and returns the first role holding that exact object,
                // or null.
                if (role.RoleBehaviorData == iRoleData)
                {
                    return role;
                }
            }

            return null;
        }

        /// <summary>
        /// 获得当前角色最大范围内的所有敌人,
        /// </summary>
        /// <returns></returns>
        public bool HasEnemyInRange(RoleCpt roleMe, float fMaxDisSqr, out List<RoleCpt> rolesEnemy, bool includeFakeDead = true)
        {
            Vector3 theCenter = roleMe.transform.position;
            List<RoleCpt> allEnemey = GetAllEnemy(roleMe);
            // No candidates at all gives rolesEnemy = null. Candidates that are all out of range
            // give an empty list instead, so callers must handle both.
            if (allEnemey.Count > 0)
            {
                rolesEnemy = new List<RoleCpt>();
                foreach (var enemy in allEnemey)
                {
                    Vector3 pos = enemy.transform.position;
                    Vector3 tempVec = theCenter - pos;
                    float fDisSqr = tempVec.sqrMagnitude;
                    // Compares the squared distance with fMaxDisSqr squared, so the parameter acts
                    // as a plain radius. For example, 5 gives a threshold of 25, which means a
                    // distance under 5.
                    if (fDisSqr < fMaxDisSqr * fMaxDisSqr)
                    {
                        if (includeFakeDead == false)
                        {
                            if (enemy.RoleData.IsUnderFakeDead == false)
                            {
                                rolesEnemy.Add(enemy);
                            }
                        }
                        else
                        {
                            rolesEnemy.Add(enemy);
                        }
                    }
                }

                // 按照距离排一遍序, 角度+dis
                rolesEnemy.Sort(delegate(RoleCpt first, RoleCpt next)
                {
                    // The sort key is the squared distance minus the dot product of the flattened
                    // direction with the facing. The dot product lies between -1 and 1, so it only
                    // reorders near-ties.
                    Vector3 firstDir = first.transform.position - roleMe.transform.position;
                    firstDir.y = 0f;
                    float angleOffs0 = Vector3.Dot(firstDir.normalized, roleMe.transform.forward.normalized);
                    Vector3 nextDir = next.transform.position - roleMe.transform.position;
                    nextDir.y = 0f;
                    float angleOffs1 = Vector3.Dot(nextDir.normalized, roleMe.transform.forward.normalized);

                    // For example, two enemies at distance 3 (squared 9): one straight ahead gets
                    // 9 - 1 = 8, one straight behind gets 9 + 1 = 10, so the one ahead comes
                    // first.
                    if ((first.transform.position - roleMe.transform.position).sqrMagnitude - angleOffs0 > (next.transform.position - roleMe.transform.position).sqrMagnitude - angleOffs1)
                        return 1;
                    else if ((first.transform.position - roleMe.transform.position).sqrMagnitude - angleOffs0 < (next.transform.position - roleMe.transform.position).sqrMagnitude - angleOffs1)
                        return -1;
                    else
                        return 0;
                });

                return rolesEnemy.Count > 0;
            }
            else
            {
                rolesEnemy = null;
                return false;
            }
        }

        /// <summary>
        /// Same filtering as the overload above, but measured from the given center and left
        /// unsorted.
        /// </summary>
        public bool HasEnemyInRange(RoleCpt roleMe, Vector3 center, float fMaxDisSqr, out List<RoleCpt> rolesEnemy, bool includeFakeDead = true)
        {
            Vector3 theCenter = center;
            List<RoleCpt> allEnemey = GetAllEnemy(roleMe);
            if (allEnemey.Count > 0)
            {
                rolesEnemy = new List<RoleCpt>();
                foreach (var enemy in allEnemey)
                {
                    Vector3 pos = enemy.transform.position;
                    Vector3 tempVec = theCenter - pos;
                    float fDisSqr = tempVec.sqrMagnitude;
                    if (fDisSqr < fMaxDisSqr * fMaxDisSqr)
                    {
                        if (includeFakeDead == false)
                        {
                            if (enemy.RoleData.IsUnderFakeDead == false)
                            {
                                rolesEnemy.Add(enemy);
                            }
                        }else
                        {
                            rolesEnemy.Add(enemy);
                        }
                    }
                }

                return rolesEnemy.Count > 0;
            }
            else
            {
                rolesEnemy = null;
                return false;
            }
        }

        /// <summary>
        /// Enemies here are roles in the same block with a different TeamID. No alive or active
        /// check is made, and the test differs from GetAllEnemy, which compares RoleType.
        /// </summary>
        public bool HasEnemyInThisBlock(RoleCpt roleMe, out List<RoleCpt> rolesEnemy)
        {
            rolesEnemy = new List<RoleCpt>();
            foreach (var role in RolesInBlock(roleMe.BlockID))
            {
                if (roleMe.TeamID != role.TeamID)
                {
                    rolesEnemy.Add(role);
                }
            }
            return rolesEnemy.Count > 0;
        }

        /// <summary>
        /// Stops at the first role from another team, without building a list.
        /// </summary>
        public bool HasEnemyInThisBlock(RoleCpt roleMe)
        {
            bool result = false;
            foreach (var role in RolesInBlock(roleMe.BlockID))
            {
                if (roleMe.TeamID != role.TeamID)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        public List<Vector3> GenPosAroundRole(RoleCpt role, float range, int num)
        {
            List<Vector3> vecDirs = new List<Vector3>();
            for (int i = 0; i < num; i++)
            {
                // Spreads num unit directions evenly around the XZ circle at angle 2π·i/num; for
                // example, num 4 gives 0°, 90°, 180° and 270°.
                vecDirs.Add(new Vector3(Mathf.Cos(2 * Mathf.PI * 1.0f / num * i), 0, Mathf.Sin(2 * Mathf.PI * 1.0f / num * i)));
            }
            // The int overload of Random.Range returns 30 to 99, so each point lies between
            // 0.15·range and 0.495·range from the role. A num of 0 gives an empty list.
            return vecDirs.Select(dir => UnityEngine.Random.Range(30, 100)*dir * range / 200 + role.transform.position).ToList<Vector3>();
        }

        public List<Vector3> GenPosBehindRole(RoleCpt role, float range, int num)
        {
            List<Vector3> vecDirs = new List<Vector3>();
            for (int i = 0; i < num; i++)
            {
                // The angle of the facing in the XZ plane, measured so that (cos, 0, sin) of it
                // points along forward.
                float baseAngle = Mathf.Atan2(role.transform.forward.z,role.transform.forward.x);
                // Starts a quarter turn from forward and steps π/num, covering a half circle
                // centred on the back. For example, num 2 gives forward + 90° and forward + 180°.
                float angle = baseAngle +  Mathf.PI/2 + 1.0f * Mathf.PI / (num) * i;
                vecDirs.Add(new Vector3(Mathf.Cos(angle), 0, Mathf.Sin(angle)));
            }
            // Uses the same random distance band as GenPosAroundRole, 0.15·range to 0.495·range.
            return vecDirs.Select(dir => UnityEngine.Random.Range(30, 100) * dir * range / 200 + role.transform.position).ToList<Vector3>();
        }

        /// <summary>
        /// Uses the same directions as GenPosBehindRole, but returns unit vectors that are not
        /// offset by the role's position.
        /// </summary>
        public List<Vector3> GenNormalizedPosBehindRole(RoleCpt role, int num)
        {
            List<Vector3> vecDirs = new List<Vector3>();
            for (int i = 0; i < num; i++)
            {
                float baseAngle = Mathf.Atan2(role.transform.forward.z, role.transform.forward.x);
                float angle = baseAngle + Mathf.PI / 2 + 1.0f * Mathf.PI / (num) * i;
                vecDirs.Add(new Vector3(Mathf.Cos(angle), 0, Mathf.Sin(angle)));
            }
            return vecDirs;
        }

        public IEnumerable<RoleCpt> RolesInBlock(int nBlockID)
        {
            foreach (var go in m_Roles)
            {
                var role = go.GetComponent<RoleCpt>();
                // Matches on BlockID only; dead or inactive roles are included.
                if (role.BlockID == nBlockID)
                {
                    yield return role;
                }
            }
        }

        /// <summary>
        /// 获得所有敌对角色
        /// </summary>
        /// <returns></returns>
        public List<RoleCpt> GetAllEnemy(RoleCpt selfRoleCpt)
        {
            List<RoleCpt> enemies = new List<RoleCpt>();
            // A Ghost caller has no enemies and gets an empty list.
            if (selfRoleCpt.RoleBehaviorData.RoleType == RoleTypeEnum.Ghost)
                return enemies;
            foreach (GameObject role in m_Roles)
            {
                RoleCpt r = role.GetComponent<RoleCpt>();
                if (r.gameObject.activeSelf)
                {
                    if (r.RoleBehaviorData.ALive) 
                    {
                        if (r.RoleBehaviorData.RoleType != RoleTypeEnum.Ghost)
                        {
                            // An enemy is an active, alive, non-Ghost role whose RoleType differs
                            // from the caller's.
                            if (r.RoleBehaviorData.RoleType != selfRoleCpt.RoleBehaviorData.RoleType)
                                enemies.Add(r);
                        }
                    }
                }
            }
            return enemies;
        }

        public List<RoleCpt> GetAllTeamMate(RoleCpt selfRoleCpt)
        {
            List<RoleCpt> roles = new List<RoleCpt>();
            foreach (GameObject role in m_Roles)
            {
                RoleCpt r = role.GetComponent<RoleCpt>();
                
                // A teammate has the same RoleType and is active and alive; the caller itself is
                // excluded.
                if (r.RoleBehaviorData.RoleType == selfRoleCpt.RoleBehaviorData.RoleType)
                {
                    if (r.gameObject.activeSelf)
                    {
                        if (r.RoleBehaviorData.ALive)
                        {
                            if (r.Equals(selfRoleCpt) == false)
                                roles.Add(r);
                        }
                    }
                }
            }
            return roles;
        }

        /// <summary>
        /// 获得敌国军团列表
        /// </summary>
        /// <returns></returns>
        public List<RoleCpt> GetEnemyRoleList()
        {
            List<RoleCpt> enemyRoleList = new List<RoleCpt>();
            foreach (GameObject role in m_Roles)
            {
                RoleCpt r = role.GetComponent<RoleCpt>();
                // Selects alive roles of RoleType Monster, without checking whether the object is
                // active.
                if (r.RoleBehaviorData.RoleType == RoleTypeEnum.Monster && r.RoleBehaviorData.ALive)
                {
                    enemyRoleList.Add(r);
                }
            }
            return enemyRoleList;
        }

        /// <summary>
        /// 获得玩家角色列表
        /// </summary>
        /// <returns></returns>
        public List<RoleCpt> GetPlayerRoleList()
        {
            List<RoleCpt> playerList = new List<RoleCpt>();
            foreach (GameObject role in m_Roles)
            {
                RoleCpt r = role.GetComponent<RoleCpt>();
                // Selects every role of RoleType Hero, including dead and inactive ones.
                if (r.RoleBehaviorData.RoleType == RoleTypeEnum.Hero)
                {
                    playerList.Add(r);
                }
            }
            return playerList;
        }
    }
}
