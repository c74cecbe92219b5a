#region FileInfo
/**********
 * 模块名：角色管理类
 * 开始时间：20160125
 * 结束时间：
 * 版    本：1.0.0
 * 功能描述：角色生成和回收
 **********/
#endregion

#region Header
// Namespace
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using IxdeZo.DataInterface;
#endregion


namespace IxdeZo.Role
{
    /// <summary>
    /// Keeps one pool of instances per prefab, keyed by the prefab's name, for both roles and pets.
    /// Load fills the pools from an asset list, ApplyRole and ApplyPet hand instances out, and
    /// RecycleRole and RecyclePet take them back by the object's name.
    /// </summary>
    public class RoleLib : MonoSingleton<RoleLib>
    {
        private bool m_bInited = false;
        /// <summary>
        /// Roles and pets share this dictionary, so a role prefab and a pet prefab with the same
        /// name land in one entry, and the later load replaces the earlier one.
        /// </summary>
        Dictionary<string, RoleLib.RoleElement> m_RolePools = new Dictionary<string, RoleElement>();

        private Action<float> _loadProgressAction;
        /// <summary>
        /// Pool entry for one prefab. Each instance sits either in m_objsUnused (inactive and
        /// ready) or in m_objsUsed (handed out), and the apply and recycle methods move it between
        /// the two.
        /// </summary>
        public class RoleElement
        {
            public GameObject m_OriAsset = null;                                // 原始资源

            /// <summary>
            /// Works as a stack: instances are taken from the end and returned to the end.
            /// </summary>
            public List<GameObject> m_objsUnused = new List<GameObject>();      // 对象池
            public LinkedList<GameObject> m_objsUsed = new LinkedList<GameObject>();  // 已分配对象
        }

        private void Destroy()
        {
            
        }
        /// <summary>
        /// Loading runs as a coroutine, so the pools stay empty until it finishes. Until then,
        /// ApplyRole and ApplyPet return null for names that are not yet loaded.
        /// </summary>
        public void Init(Action<float> onLoadProgress)
        {
            _loadProgressAction = onLoadProgress;

            StartCoroutine(Load());
        }

        private IEnumerator Load()
        {
            UnityEngine.Object pathObj = Resources.Load("Config/Roles");

            // The list asset gives a folder in Head and prefab paths in Pathes, and each load path
            // is Head + "/" + path.
            IxdeZo.Utils.LibPathes libPathes = pathObj as IxdeZo.Utils.LibPathes;

            int totalCount = libPathes.Pathes.Length;
            int curCount = 0;

            // m_bInited is set only after the loop ends, so a later Load does nothing once every
            // path has been tried.
            if (!m_bInited)
            {
                foreach (var path in libPathes.Pathes)
                {
                    ResourceRequest _request = Resources.LoadAsync(libPathes.Head + "/" + path);
                    // The coroutine pauses here until the async load completes, so prefabs load
                    // one after another and never in parallel.
                    yield return _request;
                    GameObject go = _request.asset as GameObject;

                    if (null != go)
                    {
                        RoleLib.RoleElement element = new RoleLib.RoleElement();

                        element.m_OriAsset = go;
                        // The key is the prefab's own name, not its path. The apply methods look
                        // it up by the data's name, and the recycle methods look it up by the
                        // instance's name.
                        m_RolePools[go.name] = element;
                    }

                    // Counted even when the asset is missing or not a GameObject, so progress
                    // still reaches 1. With 4 paths, the third callback reports 3 / 4 = 0.75.
                    curCount++;
                    if (_loadProgressAction != null)
                    {
                        _loadProgressAction(curCount / (float)totalCount);
                    }
                }

                m_bInited = true;
            }
        }

        /// <summary>
        /// 生成角色
        /// </summary>
        /// <param name="iRoleData"></param>
        /// <returns></returns>
        public GameObject ApplyRole(IRoleBehaviorData iRoleData, bool IsBoss = false)
        {
            string strName = iRoleData.RoleName;

            RoleLib.RoleElement element = null;
            // An unknown name falls through to return null without instantiating anything.
            if (m_RolePools.TryGetValue(strName, out element))
            {
                // 该资源已无对象可用
                if (element.m_objsUnused.Count == 0)
                {
                    // Grows the pool by one only when it is empty; the pool is never shrunk.
                    GameObject obj = GameObject.Instantiate(element.m_OriAsset) as GameObject;
                    element.m_objsUnused.Add(obj);
                }

                // 转移到已用链表
                GameObject go = element.m_objsUnused[element.m_objsUnused.Count - 1];
                // Takes the last free instance, so removing it from the List costs O(1) with no
                // shifting.
                element.m_objsUnused.RemoveAt(element.m_objsUnused.Count - 1);
                element.m_objsUsed.AddLast(go);

                // 对象赋值
                RoleCpt cptRole = go.GetComponent<RoleCpt>();
                cptRole.RoleBehaviorData = iRoleData;
                go.transform.localScale = new Vector3(iRoleData.ModelScale, iRoleData.ModelScale, iRoleData.ModelScale);

                go.SetActive(true);
                // Instantiate names the copy with "(Clone)" appended. Resetting the name to the
                // pool key is what lets RecycleRole find this pool again by gameObject.name.
                go.name = strName;

                // The boss path adds SkillAICpt if it is absent, initializes it with the role and
                // enables it. It then flags the Monster as a boss and sets a large model size.
                if (IsBoss)
                {
                    SkillAICpt skillAICpt = go.GetComponent<SkillAICpt>();
                    if (skillAICpt == null)
                    {
                        skillAICpt = go.AddComponent<SkillAICpt>();
                    }

                    skillAICpt.Initialize(cptRole);
                    skillAICpt.enabled = true;

                    (cptRole as Monster).IsBoss = true;

                    cptRole.ModelSize = RoleModeSize.Large;
                }
                else if (cptRole is Monster)
                {
                    // A pooled instance may still carry a SkillAICpt left enabled from an earlier
                    // boss use, so it is switched off and the boss flag is cleared. Roles that are
                    // neither bosses nor Monsters keep whatever state they had.
                    SkillAICpt skillAICpt = go.GetComponent<SkillAICpt>();
                    if (skillAICpt != null)
                    {
                        skillAICpt.enabled = false;
                    }

                    (cptRole as Monster).IsBoss = false;
                    cptRole.ModelSize = RoleModeSize.Small;
                }

                // Runs after data, scale and boss state are set, so OnStart and StartAI see the
                // new values.
                cptRole.OnStart();
                cptRole.StartAI();

                return go;
            }

            return null;
        }

        /// <summary>
        /// 回收角色
        /// </summary>
        /// <param name="cptRole"></param>
        public void RecycleRole(RoleCpt cptRole)
        {
            // Looks up the pool by the object's current name, which ApplyRole set to the pool key.
            // If the object was renamed or never came from a pool, nothing happens and it stays
            // active.
            string roleName = cptRole.gameObject.name;

            RoleLib.RoleElement element = null;
            if (m_RolePools.TryGetValue(roleName, out element))
            {
                cptRole.gameObject.SetActive(false);

                // LinkedList.Remove searches linearly from the head for the object.
                element.m_objsUsed.Remove(cptRole.gameObject);
                element.m_objsUnused.Add(cptRole.gameObject);
            }
        }

        /// <summary>
        /// 应用生成Pet
        /// </summary>
        /// <param name="petData"></param>
        /// <returns></returns>
        public GameObject ApplyPet(IPetData petData, RoleCpt targetRoleCpt)
        {
            // Uses the same pools as roles, keyed by PetModelName.
            string name = petData.PetModelName;

            RoleLib.RoleElement element = null;
            if (m_RolePools.TryGetValue(name, out element))
            {
                // 该资源已无对象可用
                if (element.m_objsUnused.Count == 0)
                {
                    GameObject obj = GameObject.Instantiate(element.m_OriAsset) as GameObject;
                    element.m_objsUnused.Add(obj);
                }

                // 转移到已用链表
                GameObject go = element.m_objsUnused[element.m_objsUnused.Count - 1];
                element.m_objsUnused.RemoveAt(element.m_objsUnused.Count - 1);
                element.m_objsUsed.AddLast(go);

                // 对象赋值
                PetCpt petCpt = go.GetComponent<PetCpt>();
                // Applies a uniform scale from ScaleValue; for example, 1.5 gives (1.5, 1.5, 1.5).
                go.transform.localScale = Vector3.one * petData.ScaleValue;
                go.SetActive(true);
                go.name = name;
                petCpt.SetMaterial(petData.MaterialID);
                petCpt.MyPetData = petData;
                // Runs last, after material and data are set, and receives the role the pet is
                // tied to.
                petCpt.OnStart(targetRoleCpt);
                return go;
            }

            return null;
        }

        public void RecyclePet(PetCpt petCpt)
        {
            // Uses the same name-based lookup as RecycleRole, so an unknown name leaves the pet
            // active and outside any pool.
            string roleName = petCpt.gameObject.name;

            RoleLib.RoleElement element = null;
            if (m_RolePools.TryGetValue(roleName, out element))
            {
                petCpt.gameObject.SetActive(false);

                element.m_objsUsed.Remove(petCpt.gameObject);
                element.m_objsUnused.Add(petCpt.gameObject);
            }
        }
    }
}
