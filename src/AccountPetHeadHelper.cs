/*
 * Shows one pet slot with a head icon, frame, star row, name and selection mark. Awake caches the
 * child objects by name. Refresh then fills them from a PetInfo or, given null, switches the slot
 * to an empty placeholder. Refresh and ChooseThis both rely on the references Awake cached, so
 * they must not run before it.
 */
using UnityEngine;
using FensaVel.UI;
using System;
using IxdeZo.Data;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class AccountPetHeadHelper : MonoBehaviour
{
    private GameObject stars;
    public Action<int> ChoosePetAction;
    public PetInfo thisPet;
    private UISprite petHead;
    private GameObject chosen;
    private GameObject emptyPet;
    private UILabel label_petName;
    private GameObject PetFrame;

    void Awake()
    {
        LoadContent();
    }

    private void LoadContent()
    {
        stars = MMUIHelper.FindDeepChild(this.gameObject, "stars").gameObject;
        petHead = MMUIHelper.FindDeepChild<UISprite>(this.gameObject, "petHead");
        PetFrame = MMUIHelper.FindDeepChild(this.gameObject, "PetFrame").gameObject;
        chosen = MMUIHelper.FindDeepChild(this.gameObject, "chosen").gameObject;
        emptyPet = MMUIHelper.FindDeepChild(this.gameObject, "emptyPet").gameObject;
        label_petName = MMUIHelper.FindDeepChild<UILabel>(this.gameObject, "label_petName");
    }

    public void Refresh(PetInfo pet)
    {
        thisPet = pet;

        // A null pet stores null in thisPet, shows the placeholder, hides the frame and clears the
        // selection mark. It returns before the icon, frame and star lookups, which need pet data.
        if (pet == null)
        {
            emptyPet.SetActive(true);
            PetFrame.SetActive(false);
            ChooseThis(false);
            return;
        }
        else
            emptyPet.SetActive(false);

        PetFrame.SetActive(true);

        petHead.spriteName = PetUIUtil.GetPetIconName(thisPet);
        PetFrame.GetComponent<UISprite>().spriteName = PetUIUtil.GetPetFrameName(thisPet);
        stars.GetComponent<PetStarHelper>().CreateStar((int)thisPet.CurrentStar);

        label_petName.text = pet.PetName;
    }

    public void ChooseThis(bool choosen)
    {
        chosen.gameObject.SetActive(choosen);
    }
}
