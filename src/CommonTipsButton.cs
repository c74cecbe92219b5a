/*
 * Keeps the reward given to SetThisCommonReward and, when NGUI sends OnClick, shows that reward's
 * tips through RewardHelper.
 */
using UnityEngine;

public class CommonTipsButton : MonoBehaviour
{
    private IxdeZo.Data.CommonRewardData thisCommonReward;

    public void SetThisCommonReward(IxdeZo.Data.CommonRewardData reward)
    {
        thisCommonReward = reward;
    }

    void OnClick()
    {
        IxdeZo.Data.RewardHelper.ShowCommonRewardTips(thisCommonReward);
    }
}
