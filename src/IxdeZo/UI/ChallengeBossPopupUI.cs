/*
 * Shows a popup that introduces a boss before the player challenges it: its stage name and level,
 * power, damage type, three skills, talents and a rotatable 3D model. Callers open it with a
 * Hashtable carrying "BossInfo" (a MonsterInfo) and "BOSSStage" (a stage ID). OnWindowOpen stores
 * these in thisBossInfo and BossStage, then runs CreateBossModel, RefreshUI and RefreshGenius in
 * turn, and each of the three reads that stored state. Boss models are cached by name across
 * openings and only toggled active, while talent items are destroyed and rebuilt on every open.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using FensaVel;
using FensaVel.UI;
using IxdeZo.Data;
using IxdeZo.Role;
using IxdeZo.AI;
using IxdeZo.UI;
using Wellavia;

namespace IxdeZo.UI
{
    /// <summary>
    /// BOSS挑战介绍页面
    /// </summary>
    public class ChallengeBossPopupUI : MMUIBaseWindow
    {
        /// <summary>
        /// Both buttons are wired to ClosePage in OnInitialize, so the challenge button here only
        /// closes the popup.
        /// </summary>
        GameObject btn_close;
        GameObject btn_challenge;

        UILabel label_bossTitle;
        UILabel label_level;
        UILabel label_power;

        UILabel label_sName1;
        UILabel label_sName2;
        UILabel label_sName3;
        UILabel label_sDetail1;
        UILabel label_sDetail2;
        UILabel label_sDetail3;

        /// <summary>
        /// Parent transform for instantiated boss models, found under the name "modelFrame"; the
        /// model's local position, rotation and scale are relative to it.
        /// </summary>
        Transform modelParent;
        UISprite damageType;
        private DragModel DragModelBg;

        /// <summary>
        /// Cache of model instances keyed by ModelName or ShowModelName, both in this one
        /// dictionary; entries stay alive between openings and are only hidden or shown.
        /// </summary>
        Dictionary<string, GameObject> BossModelDic = new Dictionary<string, GameObject>();

        Transform geniusPanel;
        public GameObject commonInfoGenius;
        /// <summary>
        /// Prefabs cloned by GenerateGenius: commonInfoGenius for a real talent and emptyGenius for
        /// a null slot in the talent list.
        /// </summary>
        public GameObject emptyGenius;
        /// <summary>
        /// Prefabs searched by GameObject name when a boss has a ShowModelName other than "0".
        /// </summary>
        [SerializeField]
        private List<GameObject> modelPrefabs;

        /// <summary>
        /// Talent item i is placed at x = i * distance + startX, e.g. -218, -128, -38 for the first
        /// three.
        /// </summary>
        float startX = -218;
        float distance = 90;

        /// <summary>
        /// Set only by OnWindowOpen; every refresh method assumes both hold values for the current
        /// boss.
        /// </summary>
        MonsterInfo thisBossInfo;
        int BossStage;

        public ChallengeBossPopupUI()
            : base()
        {
        }

        /// <summary>
        /// Caches child widgets by name once; later methods use these fields without looking them
        /// up again.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();

            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
            btn_challenge = MMUIHelper.FindDeepChild(gameObject, "btn_challenge").gameObject;

            label_bossTitle = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_bossTitle");
            label_level = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_level");
            label_power = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_power");

            label_sName1 = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_sName1");
            label_sName2 = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_sName2");
            label_sName3 = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_sName3");
            label_sDetail1 = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_sDetail1");
            label_sDetail2 = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_sDetail2");
            label_sDetail3 = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_sDetail3");

            modelParent = MMUIHelper.FindDeepChild(gameObject, "modelFrame");
            damageType = MMUIHelper.FindDeepChild<UISprite>(gameObject, "damageType");
            DragModelBg = MMUIHelper.FindDeepChild<DragModel>(gameObject, "DragModelBg");

            geniusPanel = MMUIHelper.FindDeepChild(gameObject, "geniusPanel");
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_challenge).onClick = ClosePage;
            UIEventListener.Get(btn_close).onClick = ClosePage;
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);

            // Pushes the popup to z = -60 on each open, relative to its parent.
            this.transform.localPosition = new Vector3(0, 0, -60);

            // Without "BossInfo" nothing is refreshed and the popup keeps whatever the last
            // opening showed.
            if (hash.ContainsKey("BossInfo"))
            {
                thisBossInfo = hash["BossInfo"] as MonsterInfo;
                // The stage value goes through ToString and int.Parse, so it may be passed as an
                // int or as a numeric string.
                BossStage = int.Parse(hash["BOSSStage"].ToString());
                // The model is set up before the labels and talents; all three read thisBossInfo.
                CreateBossModel();

                RefreshUI();
                RefreshGenius();
            }
        }

        private void RefreshUI()
        {
            // The title joins the stage name, looked up by BossStage in the stage list, with the
            // boss's ShowName, each preceded by an NGUI colour tag.
            label_bossTitle.text = MMUIHelper.BuildString("[F0E0B8FF]", Singleton<StageManager>.Instance.StageInfoList.Find(t => t.ID == BossStage).Name,
                " [E5C476FF]" + thisBossInfo.ShowName);
            // Physical damage picks one icon sprite; any other DamageType value picks the other.
            damageType.spriteName = thisBossInfo.DamageType == DamageType.PhysicalDamage ? "7.2_1" : "7.2_2";
            label_level.text = Singleton<StageManager>.Instance.StageInfoList.Find(t => t.ID == BossStage).MonLevel.ToString();
            // Power is computed by EquipManager.GetPoint from the boss's SLAttribute.
            label_power.text = Singleton<EquipManager>.Instance.GetPoint(thisBossInfo.SLAttribute).ToString();
            // Slots 1 and 2 show MSkill1 and MSkill2; slot 3 shows the ExSkill. An ID missing from
            // MSkillDic leaves that label blank.
            label_sName1.text = GetSkillName(thisBossInfo.MSkill1_ID);
            label_sName2.text = GetSkillName(thisBossInfo.MSkill2_ID);
            label_sName3.text = GetSkillName(thisBossInfo.ExSkill_ID);
            label_sDetail1.text = GetSkillSummary(thisBossInfo.MSkill1_ID);
            label_sDetail2.text = GetSkillSummary(thisBossInfo.MSkill2_ID);
            label_sDetail3.text = GetSkillSummary(thisBossInfo.ExSkill_ID);
        }

        /// <summary>
        /// Returns the skill's name from MonsterSkillManager, or an empty string when the ID is not
        /// in MSkillDic.
        /// </summary>
        private string GetSkillName(int skillId)
        {
            if (Singleton<MonsterSkillManager>.Instance.MSkillDic.ContainsKey(skillId))
            {
                return Singleton<MonsterSkillManager>.Instance.MSkillDic[skillId].SkillName;
            }
            return string.Empty;
        }

        private string GetSkillSummary(int skillId)
        {
            if (Singleton<MonsterSkillManager>.Instance.MSkillDic.ContainsKey(skillId))
            {
                return Singleton<MonsterSkillManager>.Instance.MSkillDic[skillId].Summary;
            }
            return string.Empty;
        }

        /// <summary>
        /// 刷新天赋默认状态的内容
        /// </summary>
        public void RefreshGenius()
        {
            // Clears talent items from any previous opening before building new ones, so items
            // don't pile up.
            MMUIHelper.DestroyAllChildren(geniusPanel);
            List<GeniusInfo> genius = thisBossInfo.MonsterGeniusList;
            for (int i = 0; i < genius.Count; i++)
            {
                GameObject item = GenerateGenius(genius[i]);
                // Positions come from the list index, so null entries still take their slot and
                // keep later talents in line.
                item.transform.localPosition = new Vector3(i * distance + startX, 0f, 0f);
            }
        }

        /// <summary>
        /// Shows the boss model, reusing a cached instance when one exists, and points the drag
        /// area at it so the player can rotate that model.
        /// </summary>
        private void CreateBossModel()
        {
            // Hides every cached model first so only the current boss's model stays visible.
            foreach (KeyValuePair<string, GameObject> item in BossModelDic)
            {
                item.Value.SetActive(false);
            }
            // A ShowModelName of "0" means the model is loaded from Resources by ModelName; any
            // other value names a prefab in modelPrefabs.
            if (thisBossInfo.ShowModelName == "0")
            {
                if (BossModelDic.ContainsKey(thisBossInfo.ModelName))
                {
                    BossModelDic[thisBossInfo.ModelName].SetActive(true);
                    DragModelBg.DragedModel = BossModelDic[thisBossInfo.ModelName];
                }
                else
                {
                    // Loads the battle prefab from the Resources folder under "Roles/".
                    string prefabPath = "Roles/" + thisBossInfo.ModelName;
                    GameObject prefab = Resources.Load(prefabPath) as GameObject;
                    GameObject modelInstance = UnityEngine.Object.Instantiate(prefab) as GameObject;

                    // Disables the Monster, AI and effect components so the display copy does not
                    // act as a live combatant.
                    modelInstance.GetComponent<Monster>().enabled = false;
                    modelInstance.GetComponent<MonsterAICpt>().enabled = false;
                    modelInstance.GetComponent<RoleFxCpt>().enabled = false;

                    Transform[] children = modelInstance.GetComponentsInChildren<Transform>();
                    for (int i = 0; i < children.Length; i++)
                    {
                        // Moves the model and all its children to layer 5, Unity's built-in UI
                        // layer.
                        children[i].gameObject.layer = 5;
                    }

                    modelInstance.transform.parent = modelParent;
                    modelInstance.transform.localPosition = new Vector3(0f, -23, -56);
                    modelInstance.transform.localRotation = Quaternion.Euler(0f, 165f, 0f);
                    modelInstance.transform.localScale = new Vector3(180, 180, 180);

                    // Cached under ModelName so the next opening for the same boss goes through
                    // the branch above.
                    BossModelDic.Add(thisBossInfo.ModelName, modelInstance);
                    DragModelBg.DragedModel = modelInstance;
                }
            }
            else
            {
                if (BossModelDic.ContainsKey(thisBossInfo.ShowModelName))
                {
                    BossModelDic[thisBossInfo.ShowModelName].SetActive(true);
                    DragModelBg.DragedModel = BossModelDic[thisBossInfo.ShowModelName];
                }
                else
                {
                    // Looks up the display prefab by its GameObject name.
                    GameObject prefab = modelPrefabs.Find(p => p.name == thisBossInfo.ShowModelName);
                    GameObject modelInstance = UnityEngine.Object.Instantiate(prefab) as GameObject;

                    modelInstance.transform.parent = modelParent;
                    modelInstance.transform.localPosition = new Vector3(0f, -23, -56);
                    modelInstance.transform.localRotation = Quaternion.Euler(0f, 165f, 0f);
                    // Display prefabs use scale 102 instead of the 180 used for Resources models;
                    // position and rotation are the same.
                    modelInstance.transform.localScale = new Vector3(102, 102, 102);

                    BossModelDic.Add(thisBossInfo.ShowModelName, modelInstance);
                    DragModelBg.DragedModel = modelInstance;
                }
            }
        }

        /// <summary>
        /// Builds one talent item under geniusPanel at 0.75 scale; a null talent gets the empty
        /// placeholder, and a real one is filled through heroInfoGeniusItem.RefreshUI. The caller
        /// sets the position.
        /// </summary>
        private GameObject GenerateGenius(GeniusInfo genius)
        {
            if (genius == null)
            {
                GameObject item = UnityEngine.Object.Instantiate(emptyGenius) as GameObject;
                item.transform.parent = geniusPanel;
                item.transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
                return item;
            }
            GameObject item_ = UnityEngine.Object.Instantiate(commonInfoGenius) as GameObject;
            item_.GetComponent<heroInfoGeniusItem>().RefreshUI(genius);
            item_.transform.parent = geniusPanel;
            item_.transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
            return item_;
        }

        void ClosePage(GameObject button)
        {
            // Closes by the window name "ChallengeBossPopup"; this name has to match the one the
            // window manager registered for it.
            Singleton<MMUIManager>.Instance.CloseWindow("ChallengeBossPopup");
        }
    }
}
