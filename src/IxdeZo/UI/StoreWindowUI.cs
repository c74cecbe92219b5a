/*
 * Runs a tabbed store window with seven tab buttons and seven matching pages. Opening it picks a
 * page from the "Page" key (the black store by default) and may store the "Source" key in a static
 * field. It then lays out the tabs and refreshes the new badges, discount badges and lock
 * overlays. SelectPage shows one page, refreshes it and highlights its tab, while ChooseButton
 * maps a clicked tab to a page key. Badges follow NewLogicManager's "NewStoreReward" event and
 * locks a "ModuleUnlock" message; both subscriptions are added in OnInitialize and removed in
 * OnDestroy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FensaVel.UI;
using IxdeZo.Data;
using FensaVel.Guider;
namespace IxdeZo.UI
{
    public class StoreWindowUI : MMUIBaseWindow
    {
        /// <summary>
        /// Scroll view holding the tab row; it is reset to its start each time the window opens.
        /// </summary>
        private UIScrollView btn_scrollView;
        GameObject btn_store;
        GameObject store_new;
        GameObject btn_genius;
        GameObject genius_new;
        /// <summary>
        /// Discount badges on the genius and pet tabs; RefreshNew rewrites their child "Label"
        /// text.
        /// </summary>
        GameObject genius_discount;
        GameObject btn_dress;
        GameObject btn_pet;
        GameObject pet_new;
        GameObject pet_discount;
        GameObject btn_petStore;
        GameObject btn_consortia;
        GameObject btn_worldStore;

        GameObject storePage;
        GameObject geniusPage;
        GameObject dressPage;
        GameObject petPage;
        GameObject petStorePage;
        GameObject guildStorePage;
        GameObject worldStorePage;

        /// <summary>
        /// Tabs in display order; the index sets the x position in OnWindowOpen, and every entry is
        /// un-highlighted before one is highlighted.
        /// </summary>
        List<GameObject> buttonList = new List<GameObject>();

        /// <summary>
        /// Lock overlays for tabs whose modules unlock at a stage; each has a child "label" that
        /// shows the stage number.
        /// </summary>
        GameObject genius_lockObj;
        GameObject pet_lockObj;
        GameObject petStore_lockObj;
        GameObject consortia_lockObj;
        GameObject world_lockObj;
        #region 数据

        public static string sourceWindowKey; //因为有多个关卡开启这个窗口, 记录上一个窗口对打开左上角的"返回"影响,打开其它两个多处都引用
        #endregion
        #region method
        public StoreWindowUI()
        { }
        /// <summary>
        /// Subscribes EventHandler to MessageManager messages of the given type; OnInitialize
        /// passes "Data".
        /// </summary>
        public void Register(string type)
        {
            MessageManager.Instance.AddListener(EventHandler, type);
        }

        public void Obsolete()
        {

        }

        /// <summary>
        /// Ignores messages while the window object is inactive; OnWindowOpen calls
        /// RefreshBtnUnlockState, which brings the locks up to date on the next open.
        /// </summary>
        public void EventHandler(string key, Hashtable hash)
        {
            if (gameObject.activeSelf)
            {
                if (key == "ModuleUnlock")
                {
                    RefreshBtnUnlockState();
                }
            }
        }
        /// <summary>界面初始化</summary>
        public override void OnInitialize()
        {
            base.OnInitialize();
            // Paired with the unsubscribe in OnDestroy so the singleton managers stop calling into
            // this window once it is destroyed.
            NewLogicManager.Instance.NewLogicEvent += HandleNewlogic;
            Register("Data");
        }
        /// <summary>界面销毁</summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            NewLogicManager.Instance.NewLogicEvent -= HandleNewlogic;
            // Uses the same "Data" type as Register in OnInitialize, so the removal matches that
            // subscription.
            MessageManager.Instance.RemoveListener(EventHandler, "Data");
        }

        /// <summary>载入Item</summary>
        public override void LoadContent()
        {
            // Later methods use these fields without checks, so each named child must exist in the
            // window prefab.
            btn_store = this.gameObject.FindDeepChild("btn_store").gameObject;
            btn_genius = this.gameObject.FindDeepChild("btn_genius").gameObject;
            btn_dress = this.gameObject.FindDeepChild("btn_dress").gameObject;
            btn_pet = this.gameObject.FindDeepChild("btn_pet").gameObject;
            btn_petStore = this.gameObject.FindDeepChild("btn_petStore").gameObject;
            btn_consortia = this.gameObject.FindDeepChild("btn_consortia").gameObject;
            btn_worldStore = this.gameObject.FindDeepChild("btn_worldStore").gameObject;

            storePage = this.gameObject.FindDeepChild("storePage").gameObject;
            geniusPage = this.gameObject.FindDeepChild("geniusPage").gameObject;
            dressPage = this.gameObject.FindDeepChild("dressPage").gameObject;
            petPage = this.gameObject.FindDeepChild("petPage").gameObject;
            petStorePage = this.gameObject.FindDeepChild("petStorePage").gameObject;
            guildStorePage = this.gameObject.FindDeepChild("guildStorePage").gameObject;
            worldStorePage = this.gameObject.FindDeepChild("worldStorePage").gameObject;

            store_new = btn_store.FindDeepChild("haveNew").gameObject;
            genius_new = btn_genius.FindDeepChild("haveNew").gameObject;
            genius_discount = btn_genius.FindDeepChild("discount_spr").gameObject;
            pet_new = btn_pet.FindDeepChild("haveNew").gameObject;
            pet_discount = btn_pet.FindDeepChild("discount_spr").gameObject;

            btn_scrollView = gameObject.FindDeepChild<UIScrollView>("topButton");

            // Transform.FindChild looks only at direct children, so each "lock" object must sit
            // directly under its tab button.
            genius_lockObj = btn_genius.transform.FindChild("lock").gameObject;
            pet_lockObj = btn_pet.transform.FindChild("lock").gameObject;
            petStore_lockObj = btn_petStore.transform.FindChild("lock").gameObject;
            consortia_lockObj = btn_consortia.transform.FindChild("lock").gameObject;
            world_lockObj = btn_worldStore.transform.FindChild("lock").gameObject;
            
            // This order sets the tab layout: store, dress, pet, pet store, genius, guild, world.
            buttonList.Add(this.btn_store);
            buttonList.Add(this.btn_dress);
            buttonList.Add(this.btn_pet);
            buttonList.Add(this.btn_petStore);
            buttonList.Add(this.btn_genius);
            buttonList.Add(this.btn_consortia);
            buttonList.Add(this.btn_worldStore);
        }

        /// <summary> 界面打开</summary>
        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // hash must not be null; a missing or unrecognised "Page" value ends on the black
            // store page.
            if (hash.ContainsKey("Page"))
            {
                string tag = hash["Page"].ToString();
                SelectPage(tag);
            }
            else
            {
                SelectPage("BlackStore");
            }

            // Without a "Source" key, the static value from an earlier open is kept.
            if (hash.ContainsKey("Source"))
            {
                sourceWindowKey = hash["Source"].ToString();
            }
            btn_scrollView.ResetPosition();

            for (int i = 0; i < buttonList.Count; i++)
            {
                // Spaces the tabs 110 units apart starting at x = -280, e.g. index 0 at -280,
                // index 3 at 50 and index 6 at 380.
                buttonList[i].transform.localPosition = new Vector3(-280 + 110 * i, 0, 0);
            }

            RefreshNew();
            RefreshBtnUnlockState();
            // Reports the opening through ServerManager.UserBehavior with a menu-open label and a
            // store label.
            MonoSingleton<ServerManager>.Instance.UserBehavior("打开菜单", "商城");
        }
        /// <summary>
        /// Hides all seven pages so only the chosen one stays active, then refreshes that page's
        /// component and moves the highlight to its tab. Any key not listed falls back to the black
        /// store.
        /// </summary>
        public void SelectPage(string key)
        {
            geniusPage.gameObject.SetActive(false);
            storePage.gameObject.SetActive(false);
            dressPage.SetActive(false);
            petPage.SetActive(false);
            petStorePage.SetActive(false);
            guildStorePage.SetActive(false);
            worldStorePage.SetActive(false);

            if (key == "BlackStore")
            {
                storePage.gameObject.SetActive(true);
                // Each page object must carry its matching page component, here BlackStorePageUI,
                // because the GetComponent result is used directly.
                storePage.GetComponent<BlackStorePageUI>().RefreshUI();
                foreach (GameObject g in buttonList)
                {
                    ButtonHelper.SetButtonDisActive(g);
                }

                ButtonHelper.SetButtonActive(btn_store);
            }
            else if (key == "Genius")
            {
                geniusPage.gameObject.SetActive(true);
                geniusPage.GetComponent<StoreGeniusPageUI>().RefreshUI();

                foreach (GameObject g in buttonList)
                {
                    ButtonHelper.SetButtonDisActive(g);
                }
                ButtonHelper.SetButtonActive(btn_genius);
            }
            else if (key == "Dress")
            {
                dressPage.SetActive(true);
                dressPage.GetComponent<DressStorePageUI>().RefreshUI();

                foreach (GameObject g in buttonList)
                {
                    ButtonHelper.SetButtonDisActive(g);
                }

                ButtonHelper.SetButtonActive(btn_dress);
            }
            else if (key == "Pet")
            {
                petPage.gameObject.SetActive(true);
                petPage.GetComponent<PetPageUI>().RefreshUI();

                foreach (GameObject g in buttonList)
                {
                    ButtonHelper.SetButtonDisActive(g);
                }
                ButtonHelper.SetButtonActive(btn_pet);
            }
            else if (key == "PetStore")
            {
                petStorePage.gameObject.SetActive(true);
                petStorePage.GetComponent<PetStorePageUI>().RefreshUI();

                foreach (GameObject g in buttonList)
                {
                    ButtonHelper.SetButtonDisActive(g);
                }
                ButtonHelper.SetButtonActive(btn_petStore);
            }
            else if (key == "Guild")
            {
                guildStorePage.gameObject.SetActive(true);
                guildStorePage.GetComponent<GuildStorePageUI>().RefreshUI();

                foreach (GameObject g in buttonList)
                {
                    ButtonHelper.SetButtonDisActive(g);
                }
                ButtonHelper.SetButtonActive(btn_consortia);
            }
            else if (key == "World")
            {
                worldStorePage.gameObject.SetActive(true);
                worldStorePage.GetComponent<WorldBossPageUI>().RefreshUI();

                foreach (GameObject g in buttonList)
                {
                    ButtonHelper.SetButtonDisActive(g);
                }
                ButtonHelper.SetButtonActive(btn_worldStore);
            }
            else
            {
                storePage.gameObject.SetActive(true);
                storePage.GetComponent<BlackStorePageUI>().RefreshUI();
                foreach (GameObject g in buttonList)
                {
                    ButtonHelper.SetButtonDisActive(g);
                }

                ButtonHelper.SetButtonActive(btn_store);
            }
        }

        /// <summary>
        /// Highlights the clicked tab, then maps its object name to a page key, and SelectPage
        /// repeats the highlighting. A name outside the seven listed changes only the highlight and
        /// leaves the current page shown.
        /// </summary>
        public void ChooseButton(GameObject btn)
        {
            foreach (GameObject g in buttonList)
            {
                ButtonHelper.SetButtonDisActive(g);
            }


            ButtonHelper.SetButtonActive(btn);

            if (btn.name == "btn_store")
            {
                SelectPage("BlackStore");
            }
            else if (btn.name == "btn_genius")
            {
                SelectPage("Genius");
            }
            else if (btn.name == "btn_dress")
            {
                SelectPage("Dress");
            }
            else if (btn.name == "btn_pet")
            {
                SelectPage("Pet");
            }
            else if (btn.name == "btn_petStore")
            {
                SelectPage("PetStore");
            }
            else if (btn.name == "btn_consortia")
            {
                SelectPage("Guild");
            }
            else if (btn.name == "btn_worldStore")
            {
                SelectPage("World");
            }
        }

        /// <summary>
        /// Handler for NewLogicManager.NewLogicEvent; only the "NewStoreReward" key refreshes the
        /// badges.
        /// </summary>
        public void HandleNewlogic(string key)
        {
            if (key == "NewStoreReward")
            {
                RefreshNew();
            }
        }
        /// <summary>刷新新</summary>
        public void RefreshNew()
        {
            genius_new.SetActive(NewLogicManager.Instance.HasNewStoreReward);
            pet_new.SetActive(NewLogicManager.Instance.HasNewPetDrawing);

            pet_discount.SetActive(EDActivityManager.Instance.IsInPetActivity);
            // The discount is shown in tenths with the discount suffix, e.g. PetDiscount 0.8 gives
            // "8" followed by the suffix; the text is set even when the badge is hidden.
            pet_discount.FindDeepChild<UILabel>("Label").text = ((float)EDActivityManager.Instance.PetDiscount * 10f).ToString() + "折";

            genius_discount.SetActive(EDActivityManager.Instance.IsInGeniusActivity);
            genius_discount.FindDeepChild<UILabel>("Label").text = ((float)EDActivityManager.Instance.GeniusDiscount * 10f).ToString() + "折";
        }

        /// <summary>
        /// Writes each module's unlock stage into its lock label, shows every lock, then hides the
        /// locks for modules found in UnlockedModuleList. The pet and pet store tabs both depend on
        /// PetCommon. AllModuleUnlockData must hold entries for Genius, PetCommon, Guild and
        /// WorldBoss.
        /// </summary>
        private void RefreshBtnUnlockState()
        {
            genius_lockObj.transform.FindChild("label").GetComponent<UILabel>().text = "第" + GuiderManager.Instance.AllModuleUnlockData[ModuleEnum.Genius].UnlockStage.ToString() + "关";
            pet_lockObj.transform.FindChild("label").GetComponent<UILabel>().text = "第" + GuiderManager.Instance.AllModuleUnlockData[ModuleEnum.PetCommon].UnlockStage.ToString() + "关";
            petStore_lockObj.transform.FindChild("label").GetComponent<UILabel>().text = "第" + GuiderManager.Instance.AllModuleUnlockData[ModuleEnum.PetCommon].UnlockStage.ToString() + "关";
            consortia_lockObj.transform.FindChild("label").GetComponent<UILabel>().text = "第" + GuiderManager.Instance.AllModuleUnlockData[ModuleEnum.Guild].UnlockStage.ToString() + "关";
            world_lockObj.transform.FindChild("label").GetComponent<UILabel>().text = "第" + GuiderManager.Instance.AllModuleUnlockData[ModuleEnum.WorldBoss].UnlockStage.ToString() + "关";

            // Showing every lock first makes the result depend only on the current
            // UnlockedModuleList, not on earlier refreshes.
            genius_lockObj.SetActive(true);
            pet_lockObj.SetActive(true);
            petStore_lockObj.SetActive(true);
            consortia_lockObj.SetActive(true);
            world_lockObj.SetActive(true);

            if (GuiderManager.Instance.UnlockedModuleList.Contains(ModuleEnum.Genius))//天赋
            {
                genius_lockObj.SetActive(false);
            }
            if (GuiderManager.Instance.UnlockedModuleList.Contains(ModuleEnum.PetCommon))//宠物
            {
                pet_lockObj.SetActive(false);
            }
            if (GuiderManager.Instance.UnlockedModuleList.Contains(ModuleEnum.PetCommon))//宠物商城
            {
                petStore_lockObj.SetActive(false);
            }
            if (GuiderManager.Instance.UnlockedModuleList.Contains(ModuleEnum.Guild))//军团
            {
                consortia_lockObj.SetActive(false);
            }
            if (GuiderManager.Instance.UnlockedModuleList.Contains(ModuleEnum.WorldBoss))//世界BOSS
            {
                world_lockObj.SetActive(false);
            }
        }
        #endregion

    }
}
