/*
 * Runtime form of one guide step. Start stores the end callback, Prepare clears and shows the
 * shared GuiderPanel above every UI, and Run instantiates the step prefab under it. After a delay
 * each named button gets End added to its click. Buttons outside the prefab are moved onto the
 * panel, and their old parents are recorded in cachedParentDic. End unhooks and restores those
 * buttons, clears the panel and reports to OnEnd. For EventTrigger guides the hookup waits until
 * GuiderPolling, started on the first button's IGuiderLogic, runs the action.
 */
using System.Collections.Generic;
using FensaVel.UI;
using UnityEngine;
using IxdeZo.Data;

namespace FensaVel.Guider
{
    public class StepInfo
    {
        #region Fields

        #region private
        #endregion

        #endregion

        #region Propertys

        public int StepId { get; private set; }

        public string[] ButtonNames { get; private set; }

        public string PrefabPath { get; private set; }

        public int StepIdInGuider { get; private set; }
       
        public StepEndDelegate OnEnd { get; private set; }

        /// <summary>
        /// Must be set before Start, since Run and IsButtonInside both read its GType.
        /// </summary>
        public BaseGuider BelongedGuider { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// Maps each hooked button to its original parent, or to null when the button lies inside
        /// the step prefab and stays put. Dictionary.Add throws if the same button is listed twice
        /// in ButtonNames.
        /// </summary>
        Dictionary<GameObject, Transform> cachedParentDic = new Dictionary<GameObject, Transform>();

        #endregion

        #region Life Circle
         public StepInfo(StepData data)
         {
            StepId = data.StepId;
            PrefabPath = data.PrefabPath;
            StepIdInGuider = data.StepIdInGuider;
            // Split keeps spaces and empty parts: "a, b" yields "a" and " b", and " b" is then
            // looked up by that exact name. A null ButtonNames throws here.
            ButtonNames = data.ButtonNames.Split(',');
         }
        #endregion

        #region Logics
        public void Start(StepEndDelegate onStepEnd)
        {
            OnEnd = onStepEnd;
            // Prepare must empty the panel before Run parents the new prefab into it, or the old
            // step's children would remain.
            Prepare();
            Run();
        }

        void Prepare()
        {
            cachedParentDic.Clear();
            Singleton<GuiderManager>.Instance.GuiderPanel.gameObject.SetActive(true);
            MMUIHelper.DestroyAllChildren(Singleton<GuiderManager>.Instance.GuiderPanel);
            HandleSpecialPrepare();//特殊情况提前处理
            // The panel is raised to the current highest UI sort order plus 15, so it draws above
            // every open window.
            Singleton<GuiderManager>.Instance.GuiderPanel.GetComponent<UIPanel>().sortingOrder = Singleton<MMUIManager>.Instance.GetMaxUISortOrder() + 15;
        }

        void Run()
        {
            //通过预制创建出教程界面
            Transform stepBg = ((GameObject)Object.Instantiate(Resources.Load("NewResource/Prefab/Guider/" + PrefabPath))).transform;
            // The prefab comes from "NewResource/Prefab/Guider/" + PrefabPath. After parenting,
            // its local transform is reset so it sits at the panel origin at unit scale.
            stepBg.SetParent(Singleton<GuiderManager>.Instance.GuiderPanel);
            stepBg.localPosition = Vector3.zero;
            stepBg.localRotation = Quaternion.identity;
            stepBg.localScale = Vector3.one;
            if (stepBg.GetComponent<UIAdjust>() != null)
            {
                stepBg.GetComponent<UIAdjust>().Adjust();
            }
            // Only the first button name is used to locate IGuiderLogic, through
            // GetComponentInParent. If none is found the step only logs, and no button is hooked
            // for it.
            if (BelongedGuider.GType == GuiderType.EventTrigger)
            {
                System.Action action = () => {
                HandleButtonEvent(stepBg);
                };               
                // A fresh GameObject is created on each run to host the polling component.
                GuiderPolling gp = new GameObject().AddComponent<GuiderPolling>();
                string buttonName = ButtonNames[0];
                GameObject button = GameObject.Find(buttonName);
                IGuiderLogic logic = button != null ? button.GetComponentInParent<IGuiderLogic>() : null;
                if(logic != null)
                {
                    gp.StartPolling(logic, action);
                }else
                {
                    Debug.Log("在该步骤对应的按钮逻辑中未找到IGuiderLogic");
                }
            }
            else
            {
                HandleButtonEvent(stepBg);
            }
        }

        private void HandleButtonEvent(Transform stepBg)
        {
            // Hookup is deferred through TimeHelper.StartDelayAction. GameObject.Find only returns
            // active objects, and a name that is not found is logged and skipped.
            TimeHelper.StartDelayAction(
                new System.Action(
                    () =>
                    {
                        for (int i = 0; i < ButtonNames.Length; i++) 
                        {
                            string buttonName = ButtonNames[i];
                            GameObject button = GameObject.Find(buttonName);
                            if (button == null)
                            {
                                Debug.LogError("教程按钮未找到！---------------------------");
                                continue;
                            }
                            // Uses += so End runs alongside the button's own click handlers
                            // instead of replacing them.
                            UIEventListener.Get(button).onClick += End;
                            if (!IsButtonInside(stepBg, button))
                            {
                                // A button outside the prefab is moved onto GuiderPanel and
                                // toggled off and on under its new parent. End reverses this using
                                // the stored parent.
                                cachedParentDic.Add(button, button.transform.parent);
                                button.transform.SetParent(Singleton<GuiderManager>.Instance.GuiderPanel);
                                button.SetActive(false);
                                button.SetActive(true);
                            }else
                            {
                                cachedParentDic.Add(button, null);
                            }
                        }
                    }), 1);
        }
        void End(GameObject button)
        {
            // Any hooked button's click ends the step. Every button in the dictionary is unhooked,
            // and only those with a stored parent are moved back.
            if (cachedParentDic.Count > 0)
            {
                foreach (var item in cachedParentDic)
                {
                    GameObject btn = item.Key;
                    UIEventListener.Get(btn).onClick -= End;
                    if (item.Value != null)
                    {
                        btn.transform.SetParent(item.Value);
                        btn.SetActive(false);
                        btn.SetActive(true);
                    }
                }
            }
            // Clearing happens after the moved buttons are returned, so only the prefab and what
            // lies inside it are destroyed.
            MMUIHelper.DestroyAllChildren(Singleton<GuiderManager>.Instance.GuiderPanel);
            if (OnEnd != null)
                OnEnd(this);//通知GuiderStepManager该步骤已结束
        }

        #region 教程直接给技能
        void HandleSpecialPrepare()
        {
            // Steps 17, 18 and 19 give the hero skills at list positions 0, 1 and 2, equip them in
            // slots 1, 2 and 3, and set their remaining cooldown to 0. Step 1 and every other id
            // do nothing.
            switch (StepId)
            {
                case 1:
                    break;
                case 17:
                    List<SkillInfo> totalSkills = Singleton<SkillManager>.Instance.GetHeroAllSkillList(IxdeZo.User.Me.CurHero.HeroType);
                    SkillInfo initSkill1 = totalSkills[0].GetCopy();
                    IxdeZo.User.Me.CurHero.GainSkill(initSkill1);
                    IxdeZo.User.Me.CurHero.EquipSkill(1, initSkill1);
                    IxdeZo.Skill.RoleSkillData skillData = RoleDataManager.Me.Skills.Find(rsData => rsData.SkillBaseData.SkillID == initSkill1.Id);
                    skillData.SkillCDRemain = 0f;
                    break;
                case 18:
                    List<SkillInfo> totalSkills2 = Singleton<SkillManager>.Instance.GetHeroAllSkillList(IxdeZo.User.Me.CurHero.HeroType);
                    SkillInfo initSkill2 = totalSkills2[1].GetCopy();
                    IxdeZo.User.Me.CurHero.GainSkill(initSkill2);
                    IxdeZo.User.Me.CurHero.EquipSkill(2, initSkill2);
                    IxdeZo.Skill.RoleSkillData skillData2 = RoleDataManager.Me.Skills.Find(rsData => rsData.SkillBaseData.SkillID == initSkill2.Id);
                    skillData2.SkillCDRemain = 0f;
                    break;
                case 19:
                    List<SkillInfo> totalSkills3 = Singleton<SkillManager>.Instance.GetHeroAllSkillList(IxdeZo.User.Me.CurHero.HeroType);
                    SkillInfo initSkill3 = totalSkills3[2].GetCopy();
                    IxdeZo.User.Me.CurHero.GainSkill(initSkill3);
                    IxdeZo.User.Me.CurHero.EquipSkill(3, initSkill3);
                    IxdeZo.Skill.RoleSkillData skillData3 = RoleDataManager.Me.Skills.Find(rsData => rsData.SkillBaseData.SkillID == initSkill3.Id);
                    skillData3.SkillCDRemain = 0f;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Soft guides count every button as inside. Otherwise a button is inside only if the
        /// prefab has a descendant with the same name.
        /// </summary>
        bool IsButtonInside(Transform bg, GameObject button)
        {
            //硬性教程的按钮都不在箭头的Bg里
            if (BelongedGuider.GType == GuiderType.Soft)
                return true;

            Transform realButton = MMUIHelper.FindDeepChild(bg.gameObject, button.name);
            return realButton != null;
        }

        #endregion
    }
}
