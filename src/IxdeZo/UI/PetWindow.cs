/*
 * Redraws the whole window on every open and on pet data messages. Each slot gets the pet stored
 * under its PetSlotId in PetManager.CurrentPetSlot. The book is rebuilt from AllPetList, sorted by
 * PetColorPopupUI.PetWindowComparer. The "Data" listener lives from OnInitialize to OnDestroy.
 */
using System.Collections;
using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// The pet window the main menu's pet button opens: the slots of the pets that follow the
    /// hero (PetDicItemUI, PetSlotId 1..3) and the pet book, one PetBookItemUI for every pet of
    /// the table, summoned ones first.
    /// </summary>
    public class PetWindow : MMUIBaseWindow
    {
        /// <summary>
        /// Assigned in the inspector, and each entry must carry a PetDicItemUI.
        /// </summary>
        [SerializeField]
        private GameObject[] slots;

        [SerializeField]
        private GameObject PetBookItem;

        private Transform bookList;

        private GameObject btn_close;

        public override void LoadContent()
        {
            this.bookList = MMUIHelper.FindDeepChild(this.gameObject, "bookList");
            this.btn_close = MMUIHelper.FindDeepChild(this.gameObject, "btn_close").gameObject;
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(this.btn_close).onClick = delegate(GameObject go)
            {
                Singleton<MMUIManager>.Instance.CloseWindow("PetWindow");
            };
            Singleton<MessageManager>.Instance.AddListener(this.EventHandler, "Data");
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            Singleton<MessageManager>.Instance.RemoveListener(this.EventHandler, "Data");
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            this.RefreshUI();
        }

        public void EventHandler(string key, Hashtable hash)
        {
            // Messages that arrive while the window is hidden are dropped, because the next open
            // redraws everything.
            if (!this.gameObject.activeSelf)
            {
                return;
            }
            if (key == "GeneratePet" || key == "UpPet" || key == "BackPet" || key == "AddPetFrag" || key == "PetStarUp" || key == "PetLevelUp" || key == "PetLevelUpOne")
            {
                this.RefreshUI();
            }
        }

        public void RefreshUI()
        {
            for (int i = 0; i < this.slots.Length; i++)
            {
                PetDicItemUI slot = this.slots[i].GetComponent<PetDicItemUI>();
                PetInfo pet;
                // TryGetValue leaves pet null when nothing sits in that slot, so SetPet receives
                // null for an empty slot.
                Singleton<PetManager>.Instance.CurrentPetSlot.TryGetValue(slot.PetSlotId, out pet);
                slot.SetPet(pet);
            }
            // The dictionary's values are copied into a list so they can be sorted.
            List<PetInfo> pets = new List<PetInfo>(Singleton<PetManager>.Instance.AllPetList.Values);
            pets.Sort(new PetColorPopupUI.PetWindowComparer());
            MMUIHelper.DestroyAllChildren(this.bookList);
            for (int i = 0; i < pets.Count; i++)
            {
                GameObject go = (GameObject)Instantiate(this.PetBookItem);
                // Each row is named "pet" plus its PetID and placed 120 units below the one before
                // it: row 0 at 0, row 1 at -120. The scale is set after the parent because
                // assigning a parent keeps the world scale.
                go.name = "pet" + pets[i].PetID;
                go.transform.parent = this.bookList;
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = new Vector3(0, -120 * i, 0);
                go.GetComponent<PetBookItemUI>().SetPet(pets[i]);
            }
        }
    }
}
