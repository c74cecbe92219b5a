/*
 * Shows a pet reward either as the whole pet or as fragments. The icon and frame always come from
 * PetUIUtil using the reward's pet. RewardType decides whether the name gets the localized "frag"
 * suffix and whether the fragment marker is shown. Awake resolves this object's UISprite and the
 * named children; SetThisRewardInfo stores the reward and redraws.
 */
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

public class PetRewardItemUI : MonoBehaviour, IRewardSet
{
    private CommonRewardData thisPetInfo;

    private UISprite PetIcon;

    private UILabel label_name;

    private UILabel label_num;

    private UISprite frame;

    /// <summary>
    /// Fragment marker: shown for every non-Pet reward type and hidden for Pet; the prefab must
    /// contain it.
    /// </summary>
    private GameObject fragTips;

    private void Start()
    {
    }

     void Update()
    {
    }

    private void Awake()
    {
        this.LoadContent();
    }

    public void SetThisRewardInfo(CommonRewardData reward)
    {
        this.thisPetInfo = reward;
        this.RefreshUI();
    }

    public void LoadContent()
    {
        this.PetIcon = base.GetComponent<UISprite>();
        this.label_name = MMUIHelper.FindDeepChild<UILabel>(base.gameObject, "label_name");
        this.label_num = MMUIHelper.FindDeepChild<UILabel>(base.gameObject, "label_num");
        this.fragTips = MMUIHelper.FindDeepChild(base.gameObject, "fragTips").gameObject;
        this.frame = MMUIHelper.FindDeepChild<UISprite>(base.gameObject, "frame");
    }

    public void RefreshUI()
    {
        // Icon and frame are set before the type check, so they depend only on the pet and not on
        // whether it is whole or fragments.
        this.PetIcon.spriteName = PetUIUtil.GetPetIconName(this.thisPetInfo.pet);
        this.frame.spriteName = PetUIUtil.GetPetFrameName(this.thisPetInfo.pet);
        // Only the Pet type counts as a whole pet; every other reward type takes the fragment
        // branch.
        if (this.thisPetInfo.RewardType == CommonRewardType.Pet)
        {
            if (this.label_name != null)
            {
                this.label_name.text = this.thisPetInfo.pet.PetName;
            }
            if (this.label_num != null)
            {
                this.label_num.text = MMUIHelper.BuildString("x", this.thisPetInfo.Value);
            }
            this.fragTips.gameObject.SetActive(false);
        }
        else
        {
            if (this.label_name != null)
            {
                this.label_name.text = this.thisPetInfo.pet.PetName + Localization.Get("frag");
            }
            if (this.label_num != null)
            {
                // Both branches write the count the same way; they differ only in the name suffix
                // and the fragTips visibility.
                this.label_num.text = MMUIHelper.BuildString("x", this.thisPetInfo.Value);
            }
            this.fragTips.gameObject.SetActive(true);
        }
    }
}
