/*
 * Displays one row of a rank-prize table: a rank label and two prize slots, each with an icon, a
 * frame sprite and an "x" count. Awake finds the child objects by name and binds clicks on both
 * frames. Init is then called with a RankPrizeInfo and the row index, and it stores that info for
 * the click handlers. Clicking a frame turns that slot's prize type and value into a
 * CommonRewardData and opens the reward tip.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI{
public class RankPrizeLine : MonoBehaviour
{
    /// <summary>
    /// Rank text label; Init fills it with Grade wrapped in NGUI colour markup.
    /// </summary>
    GameObject insLabel;

    GameObject prize1Icon;
    /// <summary>
    /// Frame sprite of the first slot, which is also the click target that opens the tip for prize
    /// 1.
    /// </summary>
    GameObject prize1K;
    GameObject prize1Label;

    GameObject prize2Icon;
    GameObject prize2K;
    GameObject prize2Label;

    GameObject bg;

    /// <summary>
    /// Row data stored by Init. Both click handlers read it, so Init has to run before a frame can
    /// be clicked.
    /// </summary>
    RankPrizeInfo prize;

    void Awake()
    {
        LoadContent();
    }

    private void LoadContent()
    {
        // Each lookup matches an exact child name anywhere under this object, so these names must
        // match the prefab's children.
        insLabel = MMUIHelper.FindDeepChild(gameObject, "insLabel").gameObject;

        prize1Icon = MMUIHelper.FindDeepChild(gameObject, "prize1Icon").gameObject;
        prize1K = MMUIHelper.FindDeepChild(gameObject, "prize1K").gameObject;
        prize1Label = MMUIHelper.FindDeepChild(gameObject, "prize1Label").gameObject;

        prize2Icon = MMUIHelper.FindDeepChild(gameObject, "prize2Icon").gameObject;
        prize2K = MMUIHelper.FindDeepChild(gameObject, "prize2K").gameObject;
        prize2Label = MMUIHelper.FindDeepChild(gameObject, "prize2Label").gameObject;

        bg = MMUIHelper.FindDeepChild(gameObject, "bg").gameObject;

        // The handlers are assigned with =, which replaces any earlier onClick on these objects.
        UIEventListener.Get(prize1K).onClick = ShowPrize1;
        UIEventListener.Get(prize2K).onClick = ShowPrize2;
    }

    void ShowPrize1(GameObject button)
    {
        // This starting value is used when PrizeType1 matches none of the cases below, so the tip
        // always receives a reward object.
        CommonRewardData thisData = new CommonRewardData(CommonRewardType.Gold, 100);
        switch (prize.PrizeType1)
        {
            case RankPrizeType.diamond:
                thisData = new CommonRewardData(CommonRewardType.Diamond, prize.PrizeValue1);
                break;
            case RankPrizeType.fashionGold:
                // fashionGold and levelTicket are shown as item rewards. Their item definition is
                // taken from AllItemDic by a fixed key (1 here, 20 for levelTicket), and
                // PrizeValue1 is passed as the amount.
                thisData = new CommonRewardData(CommonRewardType.Item, Singleton<ItemManager>.Instance.AllItemDic[1], prize.PrizeValue1);
                break;
            case RankPrizeType.gold:
                thisData = new CommonRewardData(CommonRewardType.Gold, prize.PrizeValue1);
                break;
            case RankPrizeType.honor:
                thisData = new CommonRewardData(CommonRewardType.Honour, prize.PrizeValue1);
                break;
            case RankPrizeType.levelTicket:
                thisData = new CommonRewardData(CommonRewardType.Item, Singleton<ItemManager>.Instance.AllItemDic[20], prize.PrizeValue1);
                break;
        }
        RewardHelper.ShowCommonRewardTips(thisData);
    }

    /// <summary>
    /// Uses the same mapping as ShowPrize1 but reads PrizeType2 and PrizeValue2, so any change to
    /// one handler's mapping has to be mirrored in the other.
    /// </summary>
    void ShowPrize2(GameObject button)
    {
        CommonRewardData thisData = new CommonRewardData(CommonRewardType.Gold, 100);
        switch (prize.PrizeType2)
        {
            case RankPrizeType.diamond:
                thisData = new CommonRewardData(CommonRewardType.Diamond, prize.PrizeValue2);
                break;
            case RankPrizeType.fashionGold:
                thisData = new CommonRewardData(CommonRewardType.Item, Singleton<ItemManager>.Instance.AllItemDic[1], prize.PrizeValue2);
                break;
            case RankPrizeType.gold:
                thisData = new CommonRewardData(CommonRewardType.Gold, prize.PrizeValue2);
                break;
            case RankPrizeType.honor:
                thisData = new CommonRewardData(CommonRewardType.Honour, prize.PrizeValue2);
                break;
            case RankPrizeType.levelTicket:
                thisData = new CommonRewardData(CommonRewardType.Item, Singleton<ItemManager>.Instance.AllItemDic[20], prize.PrizeValue2);
                break;
        }
        RewardHelper.ShowCommonRewardTips(thisData);
    }

    /// <summary>
    /// i is the row's position in the table. It picks the rank label colour (indices 0, 1 and 2
    /// each have their own, any other index uses the default case) and whether the background
    /// stripe is shown.
    /// </summary>
    public void Init(RankPrizeInfo inInfo,int i)
    {
        prize = inInfo;
        switch (i)
        {
            case 0:
                insLabel.GetComponent<UILabel>().text = "第[F2CE70FF]" + inInfo.Grade + "[-]名";
                break;

            case 1:
                insLabel.GetComponent<UILabel>().text = "第[BC56EFFF]" + inInfo.Grade + "[-]名";
                break;
            case 2:
                insLabel.GetComponent<UILabel>().text = "第[25ADF1FF]" + inInfo.Grade + "[-]名";
                break;
            default:
                insLabel.GetComponent<UILabel>().text = "[64FD53FF]" + inInfo.Grade + "[-]名";
                break;
        }
        // The background is hidden first and shown again only on even indices, so rows alternate:
        // i = 0 shows bg, i = 1 hides it, i = 2 shows it.
        bg.SetActive(false);
        if(i%2 == 0)
        {
            bg.SetActive(true);
        }
        // Sets the icon and frame sprite for each prize type. A type with no case here keeps
        // whatever sprite names the prefab already had.
        switch(inInfo.PrizeType1)
        {
            case RankPrizeType.gold:
                prize1Icon.GetComponent<UISprite>().spriteName = "ding_5_1";
                prize1K.GetComponent<UISprite>().spriteName = "kuang_5";
                break;
            case RankPrizeType.diamond:
                prize1Icon.GetComponent<UISprite>().spriteName = "ding_5_2";
                prize1K.GetComponent<UISprite>().spriteName = "kuang_1";
                break;
            case RankPrizeType.fashionGold:
                prize1Icon.GetComponent<UISprite>().spriteName = "ding_5_4";
                prize1K.GetComponent<UISprite>().spriteName = "kuang_1";
                break;
            case RankPrizeType.honor:
                prize1Icon.GetComponent<UISprite>().spriteName = "ding_5_3";
                prize1K.GetComponent<UISprite>().spriteName = "kuang_4";
                break;
            case RankPrizeType.levelTicket:
                prize1Icon.GetComponent<UISprite>().spriteName = "ding_5_6";
                prize1K.GetComponent<UISprite>().spriteName = "kuang_3";
                break;
        }
        // Count text; for example, PrizeValue1 = 50 gives "x50".
        prize1Label.GetComponent<UILabel>().text = "x" + inInfo.PrizeValue1.ToString();
        // Applies the same sprite table as slot 1 to slot 2.
        switch (inInfo.PrizeType2)
        {
            case RankPrizeType.gold:
                prize2Icon.GetComponent<UISprite>().spriteName = "ding_5_1";
                prize2K.GetComponent<UISprite>().spriteName = "kuang_5";
                break;
            case RankPrizeType.diamond:
                prize2Icon.GetComponent<UISprite>().spriteName = "ding_5_2";
                prize2K.GetComponent<UISprite>().spriteName = "kuang_1";
                break;
            case RankPrizeType.fashionGold:
                prize2Icon.GetComponent<UISprite>().spriteName = "ding_5_4";
                prize2K.GetComponent<UISprite>().spriteName = "kuang_1";
                break;
            case RankPrizeType.honor:
                prize2Icon.GetComponent<UISprite>().spriteName = "ding_5_3";
                prize2K.GetComponent<UISprite>().spriteName = "kuang_4";
                break;
            case RankPrizeType.levelTicket:
                prize2Icon.GetComponent<UISprite>().spriteName = "ding_5_6";
                prize2K.GetComponent<UISprite>().spriteName = "kuang_3";
                break;
        }
        prize2Label.GetComponent<UILabel>().text = "x" + inInfo.PrizeValue2.ToString();
    }

}
}
