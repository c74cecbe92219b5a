/*
 * Shows one guild store entry with its price, name, count, an icon for its reward type and a
 * sold-out marker, and lets the player buy it or inspect it. Awake loads the child references and
 * wires the purchase button. SetStoreItem stores the entry and redraws, and RefreshUI can be
 * called again later to redraw from that same stored entry. A purchase hands the stored entry to
 * GuildStoreManager.
 */
using UnityEngine;
using FensaVel;
using FensaVel.UI;
using IxdeZo.Data;
using IxdeZo.UI;

public class GuildStoreItemUI : MonoBehaviour
{
    UILabel label_name;

    UILabel label_num;

    UILabel label_price;

    GameObject item;

    GameObject pet;

    GameObject common;

    GameObject genius;

    GameObject btn_purchase;

    /// <summary>
    /// Entry that is shown and bought. It is null until SetStoreItem runs, and RefreshUI reads it
    /// directly, so SetStoreItem has to come first.
    /// </summary>
    GuildStoreItemInfo thisStoreItemInfo;

    GameObject SoldOut;

    public void LoadContent()
    {
        label_name = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_name");
        label_num = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_num");

        item = MMUIHelper.FindDeepChild(gameObject, "item").gameObject;
        pet = MMUIHelper.FindDeepChild(gameObject, "pet").gameObject;
        common = MMUIHelper.FindDeepChild(gameObject, "common").gameObject;
        genius = MMUIHelper.FindDeepChild(gameObject, "genius").gameObject;

        label_price = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_price");
        btn_purchase = MMUIHelper.FindDeepChild(gameObject, "btn_purchase").gameObject;

        SoldOut = MMUIHelper.FindDeepChild(gameObject, "soldOut").gameObject;
    }

    public void Awake()
    {
        LoadContent();

        // The delegate reads the field at click time, so it buys whichever entry SetStoreItem set
        // last.
        UIEventListener.Get(btn_purchase).onClick = delegate(GameObject go) 
        {
            Singleton<GuildStoreManager>.Instance.PurchaseItem(thisStoreItemInfo);
        };
    }

    public void SetStoreItem(GuildStoreItemInfo item)
    {
        thisStoreItemInfo = item;
        RefreshUI();
    }

    public void RefreshUI()
    {
        // All icon groups are hidden first, so after a redraw only the group for this reward type
        // is shown.
        this.item.SetActive(false);
        this.common.SetActive(false);
        this.pet.SetActive(false);
        this.genius.SetActive(false);

        label_price.text = thisStoreItemInfo.Price.ToString();

        switch (thisStoreItemInfo.RewardType)
        {
            case CommonRewardType.Item:
                {
                    item.gameObject.SetActive(true);
                    label_name.text = thisStoreItemInfo.Item.Name;
                    // The count reads "x" followed by Value, so a Value of 5 shows "x5".
                    label_num.text = "x" + thisStoreItemInfo.Value.ToString();

                    //设置图标
                    item.GetComponent<UISprite>().spriteName = ItemUIUtil.GetItemSpriteName(this.thisStoreItemInfo.Item);
                    item.GetComponent<UIButton>().normalSprite = ItemUIUtil.GetItemSpriteName(this.thisStoreItemInfo.Item);

                    //设置边框
                    MMUIHelper.FindDeepChild<UISprite>(item, "frame").spriteName = ItemUIUtil.GetItemFrameSpriteName(this.thisStoreItemInfo.Item);

                    // Value is cast to int for the data shown in the reward tip.
                    CommonRewardData ItemInfo = new CommonRewardData(CommonRewardType.Item, this.thisStoreItemInfo.Item, (int)this.thisStoreItemInfo.Value);



                    // Assigning onClick replaces the handler from any earlier refresh, so the tip
                    // shows this entry's data.
                    UIEventListener.Get(item).onClick = delegate(GameObject go) 
                    {
                        RewardHelper.ShowCommonRewardTips(ItemInfo);
                    };

                }
                break;
            case CommonRewardType.Pet:
            // Pets and pet fragments share the pet icon group. The reward data built below keeps
            // the entry's own RewardType.
            case CommonRewardType.PetFrag:

                pet.gameObject.SetActive(true);
                label_name.text = thisStoreItemInfo.Pet.PetName;
                label_num.text = "x" + thisStoreItemInfo.Value.ToString();

                //设置图标
                pet.GetComponent<UIButton>().normalSprite = PetUIUtil.GetPetIconName(this.thisStoreItemInfo.Pet);

                CommonRewardData petfrag = new CommonRewardData(this.thisStoreItemInfo.RewardType, this.thisStoreItemInfo.Pet, (int)this.thisStoreItemInfo.Value);

                // The IRewardSet component on the icon receives the same reward data as the tip.
                pet.GetComponent<IRewardSet>().SetThisRewardInfo(petfrag);

                UIEventListener.Get(pet).onClick = delegate(GameObject go) 
                {
                    RewardHelper.ShowCommonRewardTips(petfrag);
                };

                break;
            // Equip shows no icon group and leaves the name and count labels as they were.
            case CommonRewardType.Equip:

                break;
            case CommonRewardType.Genius:
            case CommonRewardType.GeniusFrag:

                genius.gameObject.SetActive(true);
                label_name.text = thisStoreItemInfo.Genius.Name;
                label_num.text = "x" + thisStoreItemInfo.Value.ToString();

                //设置图标
                genius.GetComponent<UIButton>().normalSprite = GeniusUIUtil.GetGeniusIconSprite(this.thisStoreItemInfo.Genius);

                CommonRewardData geniusFrag = new CommonRewardData(this.thisStoreItemInfo.RewardType, this.thisStoreItemInfo.Genius, (int)this.thisStoreItemInfo.Value);

                genius.GetComponent<IRewardSet>().SetThisRewardInfo(geniusFrag);

                UIEventListener.Get(genius).onClick = delegate(GameObject go) 
                {
                    RewardHelper.ShowCommonRewardTips(geniusFrag);
                };

                break;
            
        }

        // The sold-out state is set on every refresh, so a redraw after a sale updates the marker.
        if (thisStoreItemInfo.IsSoldOut)
        {
            this.SoldOut.gameObject.SetActive(true);
        }
        else
        {
            this.SoldOut.gameObject.SetActive(false);
        }

    }

    

}
