/*
 * Displays one row of a PVP damage ranking: the rank number, the player name, the formatted damage
 * total and, for the top ranks, a medal sprite. SetPvpInfo stores the entry and redraws it, and
 * the row background alternates by whether the rank is odd or even.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;

public class PvpDamageRankItemUI : MonoBehaviour
{

    /// <summary>
    /// Loop-scroll payload that wraps one ranking entry.
    /// </summary>
    public class RankLoopData : LoopItemData
    {
        public PvpDamageAccountInfo TheRankReward;
        public RankLoopData(PvpDamageAccountInfo info)
        {
            TheRankReward = info;
        }
    }

    private UILabel label_rank;
    private UILabel label_name;
    private GameObject spri_reward;
    private UILabel label_damage;

    PvpDamageAccountInfo ThisPvpInfo;
    void Awake()
    {
        LoadContent();
    }

    private void LoadContent()
    {
        label_rank = MMUIHelper.FindDeepChild<UILabel>(gameObject,"label_rank");
        label_name = MMUIHelper.FindDeepChild<UILabel>(gameObject,"label_name");
        spri_reward = MMUIHelper.FindDeepChild(gameObject,"spri_reward").gameObject;
        label_damage = MMUIHelper.FindDeepChild<UILabel>(gameObject,"label_damage");
    }

    public void SetPvpInfo(PvpDamageAccountInfo info)
    {
        ThisPvpInfo = info;
        RefreshUI();
    }

    public void RefreshUI()
    {
        // Odd ranks get the banded background sprite and even ranks an empty sprite name, so rank
        // 1 is banded and rank 2 is not.
        if (ThisPvpInfo.Rank % 2 == 0)
        {
            GetComponent<UISprite>().spriteName = string.Empty;
        }
        else
        {
            GetComponent<UISprite>().spriteName = "4.6_ban_1_2";
        }
        label_rank.text = ThisPvpInfo.Rank.ToString();
        label_name.text = ThisPvpInfo.Name;
        label_damage.text = TaskDataHelper.TaskValueStringHelper(ThisPvpInfo.PvpDamageAccount);
        // Any rank of 3 or less shows the medal, whose sprite name ends in the rank; for example,
        // rank 2 uses "5.5_2_2". The atlas must hold one such sprite per rank.
        if (ThisPvpInfo.Rank <= 3)
        {
            spri_reward.SetActive(true);
            spri_reward.GetComponent<UISprite>().spriteName = "5.5_2_" + ThisPvpInfo.Rank.ToString();
        }
        else
        {
            spri_reward.SetActive(false);
        }
    }
}
