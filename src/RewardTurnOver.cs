using IxdeZo.Data;
using IxdeZo.UI;
using UnityEngine;

/// <summary>
/// The face of a magic card: face-down until a reward is set, then it shows the reward's icon
/// and count.
/// </summary>
public class RewardTurnOver : MonoBehaviour
{
    private UISprite sprite_reward;

    private UILabel label_reward;

    public CommonRewardData Reward { get; private set; }

    public bool IsTurnedOver { get; private set; }

    void Awake()
    {
        Transform icon = transform.Find("sprite_reward");
        Transform label = transform.Find("label_reward");
        // A missing child leaves its field null, and the setters below then skip it.
        sprite_reward = icon == null ? null : icon.GetComponent<UISprite>();
        label_reward = label == null ? null : label.GetComponent<UILabel>();
    }

    public void SetTheReward(CommonRewardData reward)
    {
        // The reward must not be null, since its Item is read.
        Reward = reward;
        IsTurnedOver = true;
        if (sprite_reward != null)
        {
            // Items use their own sprite; any other reward uses its RewardType name as the sprite
            // name.
            sprite_reward.spriteName = reward.Item != null ? ItemUIUtil.GetItemSpriteName(reward.Item) : reward.RewardType.ToString();
        }
        if (label_reward != null)
        {
            label_reward.text = reward.ToString();
        }
    }

    public void ResetPlay()
    {
        Reward = null;
        IsTurnedOver = false;
        if (sprite_reward != null)
        {
            // The face-down look is the sprite "card_back".
            sprite_reward.spriteName = "card_back";
        }
        if (label_reward != null)
        {
            label_reward.text = string.Empty;
        }
    }
}
