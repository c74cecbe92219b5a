/*
 * Displays one CommonRewardData as an icon, a frame sprite, a count label and an optional detail
 * label. Awake looks up the child widgets once through LoadContent. SetReward then stores the
 * reward and calls RefreshUI, which picks sprites and texts by reward type. RefreshUI can also be
 * called again to redraw the stored reward. Fixed currency types use constant sprite names, while
 * Equip, Genius, Item, fashion, pet and jewel rewards get their names from helper classes or
 * FashionManager.
 */
using UnityEngine;
using IxdeZo.Data;
using IxdeZo.UI;

public class ActivityRewardItemUI : MonoBehaviour
{
    private UILabel label_name;
    private UILabel label_detail;
    private UISprite frame;
    private UISprite IconPic;
    /// <summary>
    /// Reward last passed to SetReward; RefreshUI switches on it, so it must be set before
    /// RefreshUI is called.
    /// </summary>
    private IxdeZo.Data.CommonRewardData thisReward;

    /// <summary>
    /// Finds widgets by name anywhere under this object. RefreshUI treats label_detail as optional
    /// and null-checks it, but uses label_name, frame and the icon unchecked, so the prefab must
    /// contain those three.
    /// </summary>
    private void LoadContent()
    {
        label_name = FensaVel.UI.MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_name");
        frame = FensaVel.UI.MMUIHelper.FindDeepChild<UISprite>(gameObject, "frame");
        label_detail = FensaVel.UI.MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_detail");
        // The icon is the UISprite on this same GameObject, not a child.
        IconPic = GetComponent<UISprite>();
    }

    /// <summary>
    /// The lookups run here, before any SetReward call can reach RefreshUI; an instance whose Awake
    /// has not run still has null widget fields.
    /// </summary>
    private void Awake()
    {
        LoadContent();
    }

    /// <summary>
    /// Stores the reward and redraws immediately; a later RefreshUI redraws the same stored reward.
    /// </summary>
    public void SetReward(IxdeZo.Data.CommonRewardData reward)
    {
        thisReward = reward;
        RefreshUI();
    }

    /// <summary>
    /// Each case assigns only the widgets it needs, so anything a case skips keeps what a previous
    /// reward set. Melten leaves the frame sprite unchanged, GuildGold leaves label_detail
    /// unchanged, and only the Genius, GeniusFrag, Pet and PetFrag cases touch the fragTips child.
    /// A type with no case changes nothing except the count label after the switch.
    /// </summary>
    public void RefreshUI()
    {
        switch (thisReward.RewardType)
        {
            case CommonRewardType.Diamond:
                IconPic.spriteName = "dj_zs";
                label_name.text = "x" + thisReward.Value;
                frame.spriteName = "kuang_3";
                if (label_detail != null)
                    label_detail.text = "钻石";
                break;

            case CommonRewardType.Gold:
                IconPic.spriteName = "dj_jb";
                label_name.text = "x" + thisReward.Value;
                frame.spriteName = "kuang_3";
                if (label_detail != null)
                    label_detail.text = "金币";
                break;

            case CommonRewardType.Honour:
                IconPic.spriteName = "dj_ry";
                label_name.text = "x" + thisReward.Value;
                frame.spriteName = "kuang_3";
                if (label_detail != null)
                    label_detail.text = "荣誉值";
                break;

            case CommonRewardType.GuildGold:
                IconPic.spriteName = "dj_ghb";
                label_name.text = "x" + thisReward.Value;
                frame.spriteName = "kuang_3";
                break;

            case CommonRewardType.VipValue:

                IconPic.spriteName = "dj_vip";
                label_name.text = "x" + thisReward.Value;
                frame.spriteName = "kuang_5";
                if (label_detail != null)
                    label_detail.text = "VIP值";
                break;

            case CommonRewardType.CourageEssence:
                IconPic.spriteName = "5.10_dj_1";
                label_name.text = "x" + thisReward.Value;
                frame.spriteName = "kuang_5";
                if (label_detail != null)
                    label_detail.text = "勇气精华";
                break;

            // The frame name comes from the equip colour's integer value; a colour whose value is
            // 4 gives "kuang_4". No count text is set here, because the line after the switch
            // supplies it.
            case CommonRewardType.Equip:
                IconPic.spriteName = thisReward.Equip.ID.ToString();
                frame.spriteName = "kuang_" + (int)thisReward.Equip.EquipColor;
                if (label_detail != null)
                    label_detail.text = thisReward.Equip.Name;
                break;

            case CommonRewardType.Genius:
                IconPic.spriteName = GeniusUIUtil.GetGeniusIconSprite(thisReward.Genius);
                label_name.text = thisReward.Genius.Name + "x" + thisReward.Value;
                frame.spriteName = GeniusUIUtil.GetGeniusFrameSprite(thisReward.Genius);
                // fragTips is hidden for a whole Genius and shown for a GeniusFrag. The
                // FindDeepChild result is used directly, so the prefab needs this child for these
                // types.
                FensaVel.UI.MMUIHelper.FindDeepChild(gameObject, "fragTips").gameObject.SetActive(false);
                if (label_detail != null)
                    label_detail.text = thisReward.Genius.Name;
                break;
            case CommonRewardType.GeniusFrag:
                IconPic.spriteName = GeniusUIUtil.GetGeniusIconSprite(thisReward.Genius);
                label_name.text = thisReward.Genius.Name + "x" + thisReward.Value;
                frame.spriteName = GeniusUIUtil.GetGeniusFrameSprite(thisReward.Genius);
                FensaVel.UI.MMUIHelper.FindDeepChild(gameObject, "fragTips").gameObject.SetActive(true);
                if (label_detail != null)
                    label_detail.text = thisReward.Genius.Name;
                break;

            case CommonRewardType.Item:
                IconPic.spriteName = ItemUIUtil.GetItemSpriteName(thisReward.Item);
                frame.spriteName = ItemUIUtil.GetItemFrameSpriteName(thisReward.Item);
                label_name.text = thisReward.Item.Name + "x" + thisReward.Value;
                if (label_detail != null)
                    label_detail.text = thisReward.Item.Name;
                break;

            case CommonRewardType.Fashion:
                IconPic.spriteName = EquipUIUtil.GetFashionSpriteName(thisReward.fashion);
                frame.spriteName = EquipUIUtil.GetFashionFrameName(thisReward.fashion);
                label_name.text = thisReward.fashion.FaName + "x" + thisReward.Value;
                if (label_detail != null)
                    label_detail.text = thisReward.fashion.FaName;
                break;

            // Only a reward id is carried, so the FashionInfo is first looked up from
            // FashionManager. Its sprite, frame and name then feed the same helpers as the Fashion
            // case.
            case CommonRewardType.FashionReward:
                FashionInfo fashion = FashionManager.Instance.GetFashionByRewardId(thisReward.FashionReward.RewardId);
                IconPic.spriteName = EquipUIUtil.GetFashionSpriteName(fashion);
                frame.spriteName = EquipUIUtil.GetFashionFrameName(fashion);
                label_name.text = fashion.FaName + "x" + thisReward.Value;
                if (label_detail != null)
                    label_detail.text = fashion.FaName;
                break;

            case CommonRewardType.Melten:
                IconPic.spriteName = "dj_rlz";
                label_name.text = "x" + thisReward.Value;
                if (label_detail != null)
                    label_detail.text = "熔炼值";
                break;
            // Same widgets as the Pet case below, except that fragTips is shown instead of hidden.
            case CommonRewardType.PetFrag:
                IconPic.spriteName = PetUIUtil.GetPetIconName(thisReward.pet);
                label_name.text = thisReward.pet.PetName + "x" + thisReward.Value;
                frame.spriteName = PetUIUtil.GetPetFrameName(thisReward.pet);
                FensaVel.UI.MMUIHelper.FindDeepChild(gameObject, "fragTips").gameObject.SetActive(true);
                if (label_detail != null)
                    label_detail.text = thisReward.pet.PetName;
                break;
            case CommonRewardType.Pet:
                IconPic.spriteName = PetUIUtil.GetPetIconName(thisReward.pet);
                label_name.text = thisReward.pet.PetName + "x" + thisReward.Value;
                frame.spriteName = PetUIUtil.GetPetFrameName(thisReward.pet);
                FensaVel.UI.MMUIHelper.FindDeepChild(gameObject, "fragTips").gameObject.SetActive(false);
                if (label_detail != null)
                    label_detail.text = thisReward.pet.PetName;
                break;
            case CommonRewardType.Jewel:
                IconPic.spriteName = JewelUIUtil.GetJewelSpriteName(thisReward.jewel);
                label_name.text = thisReward.jewel.Name + "x" + thisReward.Value;
                frame.spriteName = JewelUIUtil.GetJewelFrameName(thisReward.jewel);
                if (label_detail != null)
                    label_detail.text = thisReward.jewel.Name;
                break;
        }

        // Runs after every case, so the count label always ends as "x" plus the value. This
        // replaces the name-plus-count text set in the Item, Genius, Fashion, Pet and Jewel cases;
        // an item with value 5 shows "x5".
        label_name.text = "x" + thisReward.Value;

    }

}
