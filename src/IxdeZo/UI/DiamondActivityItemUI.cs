/*
 * Shows only the quantity of a reward, as "x" followed by its Value, in a child label named
 * label_num; the icon and other parts of the prefab keep their authored look. Awake looks up the
 * label, and SetThisRewardInfo stores the reward and redraws.
 */
using IxdeZo.Data;
using FensaVel.UI;
using UnityEngine;

namespace IxdeZo.UI
{
    public class DiamondActivityItemUI : MonoBehaviour, IRewardSet
    {
        private CommonRewardData thisCommonReward;

        private UILabel label_num;

        private void Awake()
        {
            this.LoadContent();
        }

        private void Start()
        {
        }

         void Update()
        {
        }

        public void SetThisRewardInfo(CommonRewardData reward)
        {
            this.thisCommonReward = reward;
            this.RefreshUI();
        }

        public void LoadContent()
        {
            this.label_num = MMUIHelper.FindDeepChild<UILabel>(base.gameObject, "label_num");
        }

        public void RefreshUI()
        {
            if (this.label_num != null)
            {
                this.label_num.text = MMUIHelper.BuildString("x", this.thisCommonReward.Value);
            }
        }
    }
}
