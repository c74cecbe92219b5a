/*
 * Draws one pet head in PetCultivateWindow's list: icon, frame, stars, a badge when any upgrade is
 * available, and a chosen marker. SetPet stores the pet and redraws everything, while Refresh
 * redraws only the icon, frame and stars. SetActive toggles only the chosen marker.
 */
using UnityEngine;
using IxdeZo.UI;
using FensaVel.UI;
using FensaVel;
using IxdeZo.Data;

public class PetHeadUI : MonoBehaviour
{
    #region 变量
    private GameObject stars;
    public PetInfo thisPet;
    private UISprite petHead;
    private GameObject chosen;
    private GameObject haveNew;

    #endregion
    #region Unity声明周期函数

    void Awake()
    {
        LoadContent();
    }

    #endregion
    #region 方法
    private void LoadContent()
    {
        this.stars = MMUIHelper.FindDeepChild(this.gameObject, "stars").gameObject;
        this.petHead = MMUIHelper.FindDeepChild<UISprite>(this.gameObject, "petHead");
        this.chosen = MMUIHelper.FindDeepChild(this.gameObject, "chosen").gameObject;
        this.haveNew = MMUIHelper.FindDeepChild(this.gameObject, "haveNew").gameObject;
    }

    public void SetPet(PetInfo pet)
    {
        this.thisPet = pet;
        RefreshUI();
    }
    public void RefreshUI()
    {
        petHead.spriteName = PetUIUtil.GetPetIconName(thisPet);
        GetComponent<UISprite>().spriteName = PetUIUtil.GetPetFrameName(thisPet);
        // The same frame name goes to UIButton.normalSprite, so the button shows it again when it
        // returns to its normal state.
        GetComponent<UIButton>().normalSprite = PetUIUtil.GetPetFrameName(thisPet);
        this.stars.GetComponent<PetStarHelper>().CreateStar((int)thisPet.CurrentStar);
        // Unlike the window's haveNew, this badge also counts available skill upgrades.
        if (thisPet.IsPetLevelAvailable || thisPet.IsPetStarAvailable || thisPet.IsPetSkillAvailable)
        {
            this.haveNew.SetActive(true);
        }
        else
        {
            this.haveNew.SetActive(false);
        }
    }
    /// <summary>
    /// 刷新显示
    /// </summary>
    /// <param name="pet"></param>
    public void Refresh(PetInfo pet)
    {
        // Leaves the badge and the button's normalSprite unchanged.
        this.thisPet = pet;
        petHead.spriteName = PetUIUtil.GetPetIconName(thisPet);
        GetComponent<UISprite>().spriteName = PetUIUtil.GetPetFrameName(thisPet);
        this.stars.GetComponent<PetStarHelper>().CreateStar((int)thisPet.CurrentStar);
    }
    /// <summary>
    /// Toggles only the chosen child; the head object itself stays active.
    /// </summary>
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
    #endregion
}
