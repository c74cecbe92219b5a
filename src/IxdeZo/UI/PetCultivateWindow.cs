/*
 * Drives the pet cultivation window: a horizontal list of heads for every owned pet, a draggable
 * 3D model of the selected pet, and tabbed item and detail pages that all show the same
 * CurrentPet. OnWindowOpen rebuilds the heads, selects a pet (the hash's PetInfo or the first
 * head), resets to the first tab and refreshes the labels. ChoosePet and ChoosePage then swap the
 * pet or the tab and push CurrentPet into the matching pages. Changes made elsewhere arrive
 * through MessageManager under the "Data" type and through NewLogicManager's event; both are
 * subscribed in OnInitialize and removed in OnDestroy.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using IxdeZo.UI;
using IxdeZo.Data;
using FensaVel;
using FensaVel.UI;
using DG.Tweening;
using FensaVel.Guider;
using Wellavia;
using com.alriro.lib.core;

namespace IxdeZo.UI
{
    /// <summary>
    /// 生命体编辑窗口
    /// </summary>
    public class PetCultivateWindow : MMUIBaseWindow
    {
        private GameObject btn_back;
        private UILabel label_petName;
        private UILabel label_power;//生命体战力
        private GameObject stars;

        private Transform PetList;//生命体列表
        private DragModel petBg;//背景上的生命体
        [SerializeField]
        private GameObject haveNew;//有更新
        [SerializeField]
        private GameObject SkillHaveNew;
        /// <summary>
        /// Tab pages that pair by PageType with detailPages and with the toggles in buttons;
        /// ChoosePage and ChoosePet show only the first page of each array whose type matches
        /// CurrentType.
        /// </summary>
        [SerializeField]
        private GameObject[] itemPages;
        [SerializeField]
        private GameObject[] detailPages;
        /// <summary>
        /// Tab toggles. Each carries a PetButtonToggle whose TheButtonType becomes CurrentType when
        /// clicked, and buttons[0] is the tab selected on every open.
        /// </summary>
        [SerializeField] private GameObject[] buttons;
        [SerializeField]
        private GameObject[] pets;

        private Transform contentBg;
        [SerializeField]
        private GameObject washLock;
        [SerializeField]
        private GameObject refineLock;

        [SerializeField]
        private AudioSource levelUpSound;
        private PetInfo CurrentPet;
        /// <summary>
        /// Tab set by the last ChoosePage; ChoosePet keeps it, so switching pets stays on the same
        /// tab.
        /// </summary>
        private PageType CurrentType;
        /// <summary>
        /// One model per PetID, parented under petBg; only the model of CurrentPet is left active.
        /// </summary>
        private Dictionary<int, GameObject> PetsModelDic = new Dictionary<int, GameObject>();
        /// <summary>
        /// Heads in the same order as PetManager.CurrentPetList; RefreshUI pairs the two lists by
        /// index.
        /// </summary>
        private List<GameObject> PetHeadList = new List<GameObject>();
        [SerializeField]
        private GameObject PetHead;
        [SerializeField]
        private GameObject btn_reborn;
        [SerializeField]
        private GameObject LevelUpEffect;

        public override void OnInitialize()
        {
            base.OnInitialize();
            for (int i = 0; i < buttons.Length; i++)
            {
                UIEventListener.Get(buttons[i]).onClick = ChoosePage;
            }
            UIEventListener.Get(btn_back).onClick = ClosePage;
            // Subscribes EventHandler to "Data" messages; OnDestroy removes the same handler for
            // the same type.
            Register("Data");

            Singleton<NewLogicManager>.Instance.NewLogicEvent += RefreshNewLogic;
            UIEventListener.Get(btn_reborn).onClick = RebornPet; 
        }

        /// <summary>
        /// Removes both subscriptions added in OnInitialize, so the singletons no longer call back
        /// into a destroyed window.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            Singleton<NewLogicManager>.Instance.NewLogicEvent -= RefreshNewLogic;
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
        }

        public override void LoadContent()
        {
            this.btn_back = MMUIHelper.FindDeepChild(gameObject, "btn_back").gameObject;
            this.label_petName =
                MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_petName");
            this.label_power = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_power");
            this.stars = MMUIHelper.FindDeepChild(gameObject, "stars").gameObject;
            this.PetList = MMUIHelper.FindDeepChild(this.gameObject, "PetList");
            this.petBg = MMUIHelper.FindDeepChild<DragModel>(this.gameObject, "petBg");
            this.contentBg = MMUIHelper.FindDeepChild(this.gameObject, "contentBg");
            this.btn_reborn = MMUIHelper.FindDeepChild(gameObject, "btn_reborn").gameObject;

        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // Heads must exist before selection, because both branches below pick from
            // PetHeadList.
            RefreshPetIcon();
            // pet infoを添付した
            if (hash.Contains("PetInfo"))
            {
                PetInfo pi = hash["PetInfo"] as PetInfo;
                // Matches by PetID rather than by reference, so a different PetInfo instance for
                // the same pet still selects its head; if no head matches, CurrentPet keeps its
                // earlier value.
                for (int i = 0; i < PetHeadList.Count; i++)
                {
                    if (PetHeadList[i].GetComponent<PetHeadUI>().thisPet.PetID == pi.PetID)
                    {
                        ChoosePet(PetHeadList[i]);
                        break;
                    }
                }
            }
            else
            {
                // Without a requested pet the first head is chosen, which expects at least one
                // owned pet.
                ChoosePet(PetHeadList[0]);
            }
            // Each lock overlay shows while its module is missing from the unlocked list, and its
            // label names that module's UnlockStage.
            washLock.SetActive(!Singleton<GuiderManager>.Instance.UnlockedModuleList.Contains(ModuleEnum.PetWash));
            refineLock.SetActive(!Singleton<GuiderManager>.Instance.UnlockedModuleList.Contains(ModuleEnum.PetRefine));
            this.washLock.transform.FindChild("label").GetComponent<UILabel>().text = "通过第" +
                                Singleton<GuiderManager>.Instance.AllModuleUnlockData[ModuleEnum.PetWash].UnlockStage.ToString() + "关";
            this.refineLock.transform.FindChild("label").GetComponent<UILabel>().text = "通过第" +
                                Singleton<GuiderManager>.Instance.AllModuleUnlockData[ModuleEnum.PetRefine].UnlockStage.ToString() + "关";
            // Resets to the first tab only after CurrentPet is set, because ChoosePage passes
            // CurrentPet to the pages it activates.
            ChoosePage(buttons[0]);
            RefreshUI();
            haveNew.SetActive(CurrentPet.IsPetLevelAvailable || CurrentPet.IsPetStarAvailable);
            SkillHaveNew.SetActive(CurrentPet.IsPetSkillAvailable);
        }

        /// <summary>
        /// 生命体列表内刷新
        /// </summary>
        public void RefreshPetIcon()
        {
            // Rebuilds the heads on every call; clearing PetHeadList along with the children keeps
            // destroyed objects out of the list.
            MMUIHelper.DestroyAllChildren(PetList);
            PetHeadList.Clear();
            if (Singleton<PetManager>.Instance.CurrentPetList.Count == 0)
            {
                return;
            }
            for (int i = 0; i < Singleton<PetManager>.Instance.CurrentPetList.Count; i++)
            {
                // Instantiate runs the head's Awake, so its child references are ready before
                // SetPet is called below.
                GameObject go = (GameObject)Instantiate(PetHead);
                go.transform.parent = PetList;
                go.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
                // Heads sit 120 units apart starting at x = -266, e.g. the sixth head (i = 5) sits
                // at 334.
                go.transform.localPosition = new Vector3(-266, 0, 0) + new Vector3(120 * i, 0, 0);
                go.AddComponent<UIButton>();
                // The collider is sized to the widget so clicks land anywhere on the head, and
                // UIDragScrollView lets a drag on a head scroll the list.
                BoxCollider col = go.AddComponent<BoxCollider>();
                UIWidget widget = go.GetComponent<UIWidget>();
                col.size = new Vector3(widget.width * 1, widget.height * 1, 0);
                go.AddComponent<UIDragScrollView>();
                go.GetComponent<PetHeadUI>().SetPet(Singleton<PetManager>.Instance.CurrentPetList[i]);
                UIEventListener.Get(go).onClick = ChoosePet;
                PetHeadList.Add(go);
            }
            // Scrolling is switched on only with six or more heads; fewer heads stay fixed.
            if (PetHeadList.Count < 6)
            {
                PetList.GetComponent<UIScrollView>().enabled = false;
            }
            else
            {
                PetList.GetComponent<UIScrollView>().enabled = true;
            }
        }

        /// <summary>
        /// Updates the name, power and stars for CurrentPet, then re-binds each head to the pet at
        /// the same index of CurrentPetList, so the heads must not outnumber that list.
        /// </summary>
        public void RefreshUI()
        {
            this.label_petName.text = CurrentPet.PetName;
            this.label_power.text = "战力: " + CurrentPet.FightPower.ToString();
            this.stars.GetComponent<PetStarHelper>().CreateStar((int)CurrentPet.CurrentStar);
            if (PetHeadList.Count > 0 && null != PetHeadList)
            {
                for (int i = 0; i < PetHeadList.Count; i++)
                {
                    PetHeadList[i].GetComponent<PetHeadUI>().SetPet(Singleton<PetManager>.Instance.CurrentPetList[i]);
                }
            }
        }

        /// <summary>
        /// 选择页面
        /// </summary>
        /// <param name="btn"></param>
        public void ChoosePage(GameObject btn)
        {
            foreach (GameObject thisButton in buttons)
            {
                thisButton.GetComponent<PetButtonToggle>().SetActive(false);
            }
            foreach (GameObject th in itemPages)
            {
                th.SetActive(false);
            }
            foreach (GameObject th2 in detailPages)
            {
                th2.SetActive(false);
            }
            btn.GetComponent<PetButtonToggle>().SetActive(true);
            CurrentType = btn.GetComponent<PetButtonToggle>().TheButtonType;

            foreach (GameObject th2 in detailPages)
            {
                PageType ps = th2.GetComponent<BasePetDetailPage>().thePageType;
                if (ps == CurrentType)
                {
                    if (!th2.activeSelf)
                    {
                        th2.SetActive(true);
                    }
                    th2.GetComponent<BasePetDetailPage>().SetPet(CurrentPet);
                    break;
                }
            }

            foreach (GameObject th in itemPages)
            {
                PageType ps = th.GetComponent<BasePetItemPage>().ThePageType;
                if (ps == CurrentType)
                {
                    if (!th.activeSelf)
                    {
                        th.SetActive(true);
                    }
                    th.GetComponent<BasePetItemPage>().SetPet(CurrentPet);
                    break;
                }
            }
        }

        /// <summary>
        /// 生命体列表选择生命体，当前详细生命体更新
        /// </summary>
        /// <param name="btn"></param>
        public void ChoosePet(GameObject btn)
        {
            foreach (GameObject pet in PetHeadList)
            {
                pet.GetComponent<PetHeadUI>().SetActive(false);
            }
            CurrentPet = btn.GetComponent<PetHeadUI>().thisPet;
            btn.GetComponent<PetHeadUI>().SetActive(true);
            foreach (KeyValuePair<int, GameObject> model in PetsModelDic)
            {
                model.Value.SetActive(false);
            }
            GameObject currentModel=ShowPet(CurrentPet);
            // Points the drag component at the new model, so dragging rotates this pet.
            petBg.DragedModel= currentModel;
            currentModel.GetComponent<PetMaterialCpt>().SetMaterial((int)CurrentPet.ColorType);
            // Flying pets are turned to -180 degrees on Y and others to 150; ShowPet also uses a
            // separate position and scale for each move type.
            if (CurrentPet.PetMoveType == PetMoveType.Fly)
            {
                currentModel.transform.localEulerAngles = new Vector3(0, -180, 0);
            }
            else
            {
                currentModel.transform.localEulerAngles = new Vector3(0,150, 0);
            }
            RefreshUI();
            foreach (GameObject th2 in detailPages)
            {
                PageType ps = th2.GetComponent<BasePetDetailPage>().thePageType;

                if (ps == CurrentType)
                {
                    if (!th2.activeSelf)
                    {
                        th2.SetActive(true);
                    }
                    th2.GetComponent<BasePetDetailPage>().SetPet(CurrentPet);
                    break;
                }
            }
            foreach (GameObject th in itemPages)
            {
                PageType ps = th.GetComponent<BasePetItemPage>().ThePageType;
                if (ps == CurrentType)
                {
                    if (!th.activeSelf)
                    {
                        th.SetActive(true);
                    }
                    th.GetComponent<BasePetItemPage>().SetPet(CurrentPet);
                    break;
                }
            }
            haveNew.SetActive(CurrentPet.IsPetLevelAvailable || CurrentPet.IsPetStarAvailable);
            SkillHaveNew.SetActive(CurrentPet.IsPetSkillAvailable);
        }

        /// <summary>
        /// Activates and reuses the cached, non-null model for the PetID. Otherwise it loads
        /// "PetModel\p" plus the ID, parents the model under petBg with a pose for its move type,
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
                PetModl.transform.SetParent(petBg.transform);
                if (thisPet.PetMoveType == PetMoveType.Fly)
                {
                    PetModl.transform.localPosition = new Vector3(0, -96, -100);
                    PetModl.transform.localScale = new Vector3(440, 440, 440);
                }
                else
                {
                    PetModl.transform.localPosition = new Vector3(0, -160, -100);
                    PetModl.transform.localScale = new Vector3(350, 350, 350);
                }
               
                PetsModelDic.Add(thisPet.PetID, PetModl);
            }

            return PetsModelDic[thisPet.PetID];
        }
        /// <summary>
        /// Closing returns to PetWindow by opening it right after this window closes.
        /// </summary>
        public void ClosePage(GameObject btn)
        {
            Singleton<MMUIManager>.Instance.CloseWindow("PetCultivateWindow");

            Singleton<MMUIManager>.Instance.OpenWindow("PetWindow");
        }


        /// <summary>
        /// 刷新每一个按钮是否显示New
        /// </summary>
        public void RefreshNewLogic(string key)
        {
            //生命体网络端数据引起的New
            if (key == "NewPet")
            {
                // Only the "NewPet" key refreshes the level and star badge; the skill badge is
                // left as it is.
                haveNew.SetActive(CurrentPet.IsPetLevelAvailable || CurrentPet.IsPetStarAvailable);
            }
        }
        /// <summary>
        /// Does nothing when no pet is selected; otherwise opens the reborn popup with CurrentPet
        /// under the "Pet" key.
        /// </summary>
        private void RebornPet(GameObject btn)
        {
            if (this.CurrentPet == null)
            {
                return;
            }
            Singleton<MMUIManager>.Instance.OpenWindow("PetRebornPopup", MMUIHelper.Hash("Pet", this.CurrentPet));
        }
        #region Message

        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
        }

        public void Obsolete()
        {
            
        }

        /// <summary>
        /// Ignores every message while the window is inactive. Level-up and star-up play the
        /// effect, while wash and refine play only the sound. A fixed set of keys then refreshes
        /// the labels and the current tab's pages, and skill-up also updates the skill badge and
        /// shows the old and new skill.
        /// </summary>
        public void EventHandler(string key, Hashtable hash)
        {
            if (this.gameObject.activeSelf == false) return;

            if (key == "PetUpOneLevel")
            {
                ShowLevelUp();
            }
            else if (key == "PetStarUp")
            {
                ShowLevelUp();
                // The hash is expected to hold PetInfo values under "oldValue" and "newValue"; the
                // as casts give null for values of other types.
                PetUIUtil.ShowPetStarUp(hash["oldValue"] as PetInfo, hash["newValue"] as PetInfo);
            }
            else if (key == "WashPetAttribute" || key == "RefinePetAttribute")
            {
                this.levelUpSound.Play();
            }
            // Only pages whose type equals CurrentType are refreshed here; pages of other tabs are
            // filled when ChoosePage or ChoosePet calls SetPet on them.
            if ((key == "PetStarUp") || (key == "GeneratePet") || (key == "SelectAttri") || (key == "WashPetAttribute") || (key == "RefinePetAttribute") || (key == "PetSkillUp") || (key == "PetLevelUp") || (key == "PetLevelUpOne") || (key == "RebornPet") || key == "BuyFeed")
            {
                RefreshUI();
                foreach (GameObject page in this.itemPages)
                {
                    PageType pageType = page.GetComponent<BasePetItemPage>().ThePageType;
                    if (pageType == CurrentType)
                    {
                        page.GetComponent<BasePetItemPage>().RefreshUI();
                    }
                }
                foreach (GameObject page in this.detailPages)
                {
                    PageType pageType = page.GetComponent<BasePetDetailPage>().thePageType;
                    if (pageType == CurrentType)
                    {
                        page.GetComponent<BasePetDetailPage>().RefreshUI();
                    }
                }
            }
            if (key == "PetSkillUp")
            {

                SkillHaveNew.SetActive(CurrentPet.IsPetSkillAvailable);
                // These direct casts throw if the hash holds values of another type under these
                // keys.
                PetUIUtil.ShowPetSkillUp((PetSkillInfo)(hash["oldValue"]), (PetSkillInfo)(hash["newValue"]));
            }
        }
        #endregion

        /// <summary>
        /// Spawns a LevelUpEffect clone under contentBg at (0, -50, 0) with unit scale and plays
        /// levelUpSound; EventHandler calls it for "PetUpOneLevel" and "PetStarUp".
        /// </summary>
        [Button]
        public void ShowLevelUp()
        {
            GameObject effect = (GameObject)Instantiate(this.LevelUpEffect);
            effect.transform.parent = this.contentBg;
            effect.transform.localScale = Vector3.one;
            effect.transform.localPosition = new Vector3(0, -50, 0);
            this.levelUpSound.Play();
        }
    }
}
