/*
 * Shows a details popup for one pet that arrives in the window's open hash. It shows a rotatable
 * 3D model, fragment progress toward the next star, the first skill, and one tip row per source
 * the pet comes from. OnWindowOpen stores the PetInfo, and then RefreshUI and CreateTips both read
 * it, so every open needs a pet, either in the hash or kept from an earlier open. The action
 * button stars up an owned pet in place and redraws through RefreshUI, or asks PetManager to
 * generate an unowned pet and closes the popup when that succeeds. Models are built once per PetID
 * and cached in PetsModelDic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FensaVel;
using FensaVel.UI;
using IxdeZo.Data;
using IxdeZo.UI;
using UnityEngine;
using Wellavia;
namespace IxdeZo.Data
{
    public class PetDetailPopupUI : MMUIBaseWindow
    {
        private UILabel label_title;
        private GameObject btn_close;
        private GameObject petBg;//背景上的生命体
        private UISprite fullFillSprite;
        private UILabel label_fill;
        private GameObject btn_starUp;
        private UILabel label_starUp;
        private UILabel label_skillEffect;//技能效果
        private UISprite PetSkillIcon;
        private UILabel label_skillName;//技能名
        private UILabel label_skillType;//技能类型
        private UIWidget contentBg;
        private Transform tipsPanel;
        private PetInfo ThisPetInfo;
        /// <summary>
        /// Caches one instantiated model per PetID under petBg, so reopening the popup for the same
        /// pet reuses the model instead of loading the resource again.
        /// </summary>
        private Dictionary<int, GameObject> PetsModelDic = new Dictionary<int, GameObject>();
        /// <summary>
        /// Prefab that CreateTips clones once per entry of PetComeFrom.
        /// </summary>
        [SerializeField]
        private GameObject tips;

        /// <summary>
        /// Resolves each widget by child name; the star-up caption is searched only under
        /// btn_starUp, so a child named "Label" elsewhere cannot be picked.
        /// </summary>
        public override void LoadContent()
        {
            this.label_title = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_title");
            this.label_fill = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_fill");
            this.label_skillEffect = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_skillEffect");
            this.label_skillName = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_skillName");
            this.label_skillType = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_skillType");

            this.fullFillSprite = MMUIHelper.FindDeepChild<UISprite>(this.gameObject, "fullFillSprite");
            this.PetSkillIcon=MMUIHelper.FindDeepChild<UISprite>(this.gameObject,"PetSkillIcon");
            this.btn_close = MMUIHelper.FindDeepChild(this.gameObject, "btn_close").gameObject;
            this.petBg = MMUIHelper.FindDeepChild(this.gameObject, "petBg").gameObject;
            this.btn_starUp = MMUIHelper.FindDeepChild(this.gameObject, "btn_starUp").gameObject;
            this.label_starUp = MMUIHelper.FindDeepChild<UILabel>(this.btn_starUp, "Label");
            this.contentBg= MMUIHelper.FindDeepChild<UIWidget>(this.gameObject, "contentBg");
            this.tipsPanel = MMUIHelper.FindDeepChild(this.gameObject, "tipsPanel");
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            // Assigning onClick replaces any earlier handler, so repeated initialization does not
            // stack clicks.
            UIEventListener.Get(this.btn_close).onClick =ClosePage;
            UIEventListener.Get(this.btn_starUp).onClick = this.GeneratePet;
        }
        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // Without a "PetInfo" key the pet from the previous open is kept; a value of another
            // type becomes null through the as cast.
            if (hash.Contains("PetInfo"))
            {
                this.ThisPetInfo = hash["PetInfo"] as PetInfo;
            }
            RefreshUI();
            CreateTips();
            this.transform.localPosition=new Vector3(0,0,-370f);

        }

        public void RefreshUI()
        {
            UIWidget bg = MMUIHelper.FindDeepChild<UIWidget>(this.gameObject, "bg");
            // The background grows 74 units per source row on a 61-unit base, e.g. three sources
            // give 61 + 222 = 283.
            contentBg.height = 61 + 74*ThisPetInfo.PetComeFrom.Count;
            // Hides every cached model first, so only the model returned by ShowPet stays visible.
            foreach (KeyValuePair<int, GameObject> model in PetsModelDic)
            {
                model.Value.SetActive(false);
            }
            GameObject currentModel=ShowPet(ThisPetInfo);
            currentModel.GetComponent<PetMaterialCpt>().SetMaterial((int)ThisPetInfo.ColorType);
            // Hands the shown model to the drag component, so dragging the background rotates this
            // pet.
            petBg.GetComponent<DragModel>().DragedModel = currentModel;
            // Flying pets face a different angle than ground pets; ShowPet also gives them their
            // own position and scale.
            if (ThisPetInfo.PetMoveType == PetMoveType.Fly)
            {
                currentModel.transform.localEulerAngles = new Vector3(0, -180, 0);
            }
            else
            {
                currentModel.transform.localEulerAngles = new Vector3(0, 150, 0);
            }
            this.label_title.text = ThisPetInfo.PetName;
            this.label_fill.text = Singleton<PetManager>.Instance.PetFragDic[ThisPetInfo].ToString() + "/" + ThisPetInfo.NextStarUnlockNum.ToString();
            // Multiplying by 1f turns this into float division; e.g. 3 fragments toward 10 gives
            // 0.3, where integer division would give 0.
            this.fullFillSprite.fillAmount = 
                (int)Singleton<PetManager>.Instance.PetFragDic[ThisPetInfo] * 1f / (int)ThisPetInfo.NextStarUnlockNum;
            // Only the first skill in PetSkillList is shown, so the list must hold at least one
            // entry.
            this.label_skillEffect.text = "技能效果: " + ThisPetInfo.PetSkillList[0].ShowDescribe;
            this.label_skillName.text = ThisPetInfo.PetSkillList[0].SkillName;
            this.label_skillType.text = "类型: " + ThisPetInfo.PetSkillList[0].TheSkillType;
            PetSkillIcon.spriteName= PetUIUtil.GetPetSkillName(ThisPetInfo);
            
            // Owned pets (those in CurrentPetList) get the star-up caption and others the summon
            // caption, matching the two branches of GeneratePet.
            if(Singleton<PetManager>.Instance.CurrentPetList.Contains(ThisPetInfo))
            {
                this.label_starUp.text = "升星";
            }
            else
            {
                this.label_starUp.text = "召唤";
            }
            
        }

        /// <summary>
        /// Activates and returns the cached model for the pet's PetID. Otherwise it loads
        /// "PetModel\p" plus the ID, parents the model under petBg with a pose chosen by move type,
        /// and caches it.
        /// </summary>
        private GameObject ShowPet(PetInfo thisPet)
        {
            if (PetsModelDic.ContainsKey(thisPet.PetID) && PetsModelDic[thisPet.PetID] != null)
            {
                PetsModelDic[thisPet.PetID].SetActive(true);
            }
            else
            {
                string resourcesUrl = "PetModel\\p" + thisPet.PetID;
                GameObject PetModl = (GameObject)Instantiate(ResourcesGetHelper.GetResource(resourcesUrl));
                MMUIHelper.SetLayer(PetModl, 5);
                PetModl.transform.SetParent(this.petBg.transform);
                if (thisPet.PetMoveType == PetMoveType.Fly)
                {
                    PetModl.transform.localPosition = new Vector3(-17f, -95, -123);
                    PetModl.transform.localScale = new Vector3(400, 400, 400);
                }
                else
                {
                    PetModl.transform.localPosition = new Vector3(0, -137, -123);
                    PetModl.transform.localScale = new Vector3(350, 350, 350);
                }
                PetsModelDic.Add(thisPet.PetID, PetModl);
            }

            return PetsModelDic[thisPet.PetID];
        }

        /// <summary>
        /// Rebuilds the tip rows from scratch on each open by first destroying all current children
        /// of tipsPanel.
        /// </summary>
        private void CreateTips()
        {
            MMUIHelper.DestroyAllChildren(this.tipsPanel);

            List<PetSourceType> petSourceList= ThisPetInfo.PetComeFrom;
            for (int i = 0; i < petSourceList.Count; i++)
            {
                GameObject go = (GameObject)Instantiate(this.tips);
                go = RewardHelper.AddPrefab(tipsPanel, go, Vector3.one, Vector3.zero);
                // Rows step down 79 units from y = 44, e.g. rows 0, 1 and 2 sit at 44, -35 and
                // -114.
                go.transform.localPosition = new Vector3(0, 44-79*i, 0);
                go.GetComponent<PetTipsItemUI>().SetThisPetSource(petSourceList[i]);
            }
        }

        public void ClosePage(GameObject btn)
        {
            Singleton<MMUIManager>.Instance.CloseWindow("PetDetailPopup");
        }
        /// <summary>
        /// For an owned pet, it refuses when fragments are below NextStarUnlockNum, and it also
        /// refuses when that threshold is -1. Otherwise it calls StarUp and redraws, and the popup
        /// stays open. For an unowned pet, PetManager.GeneratePet decides, and only a true result
        /// closes the popup.
        /// </summary>
        public void GeneratePet(GameObject btn)
        {
            if (Singleton<PetManager>.Instance.CurrentPetList.Contains(this.ThisPetInfo)) 
            {
                if ((int)Singleton<PetManager>.Instance.PetFragDic[this.ThisPetInfo] 
                    < (int)this.ThisPetInfo.NextStarUnlockNum)
                {
                    MessageHelper.ShowShortMessage("碎片不足");
                    return;
                }
                // A threshold of -1 is reported as full stars; this check runs after the fragment
                // comparison, so it is reached only when the count is not below -1.
                if ((int)this.ThisPetInfo.NextStarUnlockNum == -1)
                {
                    MessageHelper.ShowShortMessage("已经满星");
                    return;
                }
                this.ThisPetInfo.StarUp();
                // RefreshUI re-reads the updated PetInfo, so the fraction and progress bar show
                // the next threshold.
                RefreshUI();
            }
            else if (Singleton<PetManager>.Instance.GeneratePet(this.ThisPetInfo))
            {
                ClosePage(btn);
            }
        }
    }
}
