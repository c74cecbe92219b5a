/*
 * Draws one chest button. SetTaskInfo stores a ChestTaskInfo, and Refresh switches the sprite,
 * button sprite, label text and colour between a received and an unreceived look. A click opens
 * the ChestHintPopup window with the chest's reward list.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;
using XLua;

namespace IxdeZo.UI
{
    [LuaCallCSharp]
    public class ChestItemUI : MonoBehaviour
    {
        UILabel thisText;
        UISprite thisPic;
        ChestTaskInfo thisChestTaskInfo;

        void Awake()
        {
            thisText = this.gameObject.FindDeepChild<UILabel>("Label");
            thisPic = GetComponent<UISprite>();
        }

        public void SetTaskInfo(ChestTaskInfo task)
        {
            thisChestTaskInfo = task;
            Refresh();
        }

        public void Refresh()
        {
            // Received chests get a grey label with the received text; others show the target
            // value in yellow, e.g. TargetValue 60 labels the chest "60".
            if (thisChestTaskInfo.IsReceived == true)
            {
                thisPic.spriteName = "4.1_3_2";
                GetComponent<UIButton>().normalSprite = "4.1_3_2";
                thisText.text = "已领";
                thisText.color = new Color(186 / 255f, 186 / 255f, 186 / 255f);

            }
            else
            {
                thisPic.spriteName = "4.1_3_1";
                GetComponent<UIButton>().normalSprite = "4.1_3_1";
                thisText.text = thisChestTaskInfo.TargetValue.ToString();
                thisText.color = new Color(255 / 255f, 234 / 255f, 90 / 255f);
            }
        }

        void OnClick()
        {
            // The reward list is passed to the popup under the "RewardList" key.
            MMUIManager.Instance.OpenWindow("ChestHintPopup", MMUIHelper.Hash("RewardList", thisChestTaskInfo.RewardList));
        }
    }
}
