/*
 * Shows one pet's head icon. Awake caches the star, icon, selection and lock children. Refresh
 * sets the icon, the frame sprite on this object's own UISprite, the star row and the lock overlay
 * from a PetInfo, and SetActive toggles only the selection mark.
 */
using IxdeZo.Data;
using FensaVel.UI;
using System.Runtime.CompilerServices;
using UnityEngine;

public class ColorPetHeadUI : MonoBehaviour
{
    private GameObject chosen;
    private GameObject lockObj;
    private GameObject stars;
    public PetInfo thisPet;
    private UISprite petHead;

    private void Awake()
    {
        this.LoadContent();
    }

    private void LoadContent()
    {
        this.stars = MMUIHelper.FindDeepChild(base.gameObject, "stars").gameObject;
        this.petHead = MMUIHelper.FindDeepChild<UISprite>(base.gameObject, "petHead");
        this.chosen = MMUIHelper.FindDeepChild(base.gameObject, "chosen").gameObject;
        this.lockObj = MMUIHelper.FindDeepChild(base.gameObject, "lockObj").gameObject;
    }

    /// <summary>
    /// There is no null branch here, so pet must not be null. The lock overlay is visible only for
    /// PetState.Locked.
    /// </summary>
    public void Refresh(PetInfo pet)
    {
        this.thisPet = pet;
        this.petHead.spriteName = PetUIUtil.GetPetIconName(this.thisPet);
        base.GetComponent<UISprite>().spriteName = PetUIUtil.GetPetFrameName(this.thisPet);
        this.stars.GetComponent<PetStarHelper>().CreateStar((int) this.thisPet.CurrentStar);
        if (pet.CurrentPetState == PetState.Locked)
        {
            this.lockObj.SetActive(true);
        }
        else
        {
            this.lockObj.SetActive(false);
        }
    }

    public void SetActive(bool isChose)
    {
        if (isChose)
        {
            this.chosen.SetActive(true);
        }
        else
        {
            this.chosen.SetActive(false);
        }
    }
}
