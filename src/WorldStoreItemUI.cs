/*
 * Displays one world store entry. Awake finds the child widgets and wires the purchase button, and
 * SetStoreItem stores a WorldStoreItemInfo and redraws. RefreshUI shows the icon container for the
 * entry's reward type with its name, count, price, tooltip and sold-out marker. Purchase clicks go
 * to WorldStoreManager with whichever entry was set last.
 */
using UnityEngine;
using IxdeZo.Data;
using IxdeZo.UI;
using FensaVel.UI;
public class WorldStoreItemUI : MonoBehaviour
{
    private UILabel label_name;
    private UILabel label_num;
    private UILabel label_price;
    private GameObject item;
    private GameObject pet;
    private GameObject common;
    private GameObject genius;
    private GameObject btn_purchase;
    private GameObject SoldOut;
    /// <summary>
    /// Assigned only in SetStoreItem. RefreshUI and the purchase click both dereference it, so
    /// SetStoreItem must run before either.
    /// </summary>
    private WorldStoreItemInfo thisStoreItemInfo;

    public WorldStoreItemUI()
    {
    }

    public void LoadContent()
    {
        label_name = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_name");
        label_num = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_num");
        item = ((Component)MMUIHelper.FindDeepChild(gameObject, "item")).gameObject;
        pet = ((Component)MMUIHelper.FindDeepChild(gameObject, "pet")).gameObject;
        common = ((Component)MMUIHelper.FindDeepChild(gameObject, "common")).gameObject;
        genius = ((Component)MMUIHelper.FindDeepChild(gameObject, "genius")).gameObject;
        label_price = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_price");
        btn_purchase = ((Component)MMUIHelper.FindDeepChild(gameObject, "btn_purchase")).gameObject;
        SoldOut = ((Component)MMUIHelper.FindDeepChild(gameObject, "soldOut")).gameObject;
    }

    public void Awake()
    {
        // The widgets must be found before the purchase listener can attach to btn_purchase.
        LoadContent();
        // The lambda reads thisStoreItemInfo at click time, so reusing this row for another entry
        // needs no rewiring.
        UIEventListener.Get(btn_purchase).onClick = go =>
        {
            Singleton<WorldStoreManager>.Instance.PurchaseItem(thisStoreItemInfo);
        };
    }

    public void SetStoreItem(WorldStoreItemInfo item)
    {
        thisStoreItemInfo = item;
        RefreshUI();
    }

    public void RefreshUI()
    {
        // Hides every container first, so an entry whose reward type changes leaves no old icon
        // visible. common is hidden here and no branch shows it again.
        item.SetActive(false);
        common.SetActive(false);
        pet.SetActive(false);
        genius.SetActive(false);
        label_price.text = thisStoreItemInfo.Price.ToString();
        switch (thisStoreItemInfo.RewardType)
        {
            case CommonRewardType.Equip:
                // Equip entries show no icon and blank name and count labels; only the price and
                // sold-out marker apply.
                label_name.text = string.Empty;
                label_num.text = string.Empty;
                break;
            case CommonRewardType.GeniusFrag:
            case CommonRewardType.Genius:
                genius.gameObject.SetActive(true);
                label_name.text = thisStoreItemInfo.Genius.Name;
                label_num.text = "x" + thisStoreItemInfo.Value.ToString();
                genius.GetComponent<UIButton>().normalSprite = GeniusUIUtil.GetGeniusIconSprite(thisStoreItemInfo.Genius);
                // Value is cast to int for the reward data. The same data object feeds both the
                // IRewardSet component and the tooltip.
                CommonRewardData geniusFrag = new CommonRewardData(thisStoreItemInfo.RewardType, thisStoreItemInfo.Genius, (int)thisStoreItemInfo.Value);
                genius.GetComponent<IRewardSet>().SetThisRewardInfo(geniusFrag);
                // onClick is assigned rather than added to, so each refresh replaces the previous
                // tooltip handler instead of stacking another.
                UIEventListener.Get(genius).onClick = go =>
                {
                    RewardHelper.ShowCommonRewardTips(geniusFrag);
                };
                break;
            case CommonRewardType.Item:
                item.gameObject.SetActive(true);
                label_name.text = thisStoreItemInfo.Item.Name;
                label_num.text = "x" + thisStoreItemInfo.Value.ToString();
                // The sprite and the button's normal sprite get the same name, so the button's
                // state changes come back to the same icon.
                item.GetComponent<UISprite>().spriteName = ItemUIUtil.GetItemSpriteName(thisStoreItemInfo.Item);
                item.GetComponent<UIButton>().normalSprite = ItemUIUtil.GetItemSpriteName(thisStoreItemInfo.Item);
                MMUIHelper.FindDeepChild<UISprite>(item, "frame").spriteName = ItemUIUtil.GetItemFrameSpriteName(thisStoreItemInfo.Item);
                CommonRewardData itemInfo = new CommonRewardData(CommonRewardType.Item, thisStoreItemInfo.Item, (int)thisStoreItemInfo.Value);
                UIEventListener.Get(item).onClick = go =>
                {
                    RewardHelper.ShowCommonRewardTips(itemInfo);
                };
                break;
            case CommonRewardType.PetFrag:
            case CommonRewardType.Pet:
                pet.gameObject.SetActive(true);
                label_name.text = thisStoreItemInfo.Pet.PetName;
                label_num.text = "x" + thisStoreItemInfo.Value.ToString();
                pet.GetComponent<UIButton>().normalSprite = PetUIUtil.GetPetIconName(thisStoreItemInfo.Pet);
                CommonRewardData petfrag = new CommonRewardData(thisStoreItemInfo.RewardType, thisStoreItemInfo.Pet, (int)thisStoreItemInfo.Value);
                pet.GetComponent<IRewardSet>().SetThisRewardInfo(petfrag);
                UIEventListener.Get(pet).onClick = go =>
                {
                    RewardHelper.ShowCommonRewardTips(petfrag);
                };
                break;
        }
        // The sold-out marker is set after the switch, so it applies to every reward type,
        // including Equip.
        SoldOut.gameObject.SetActive(thisStoreItemInfo.IsSoldOut);
    }
}
