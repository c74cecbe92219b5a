using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// One boss kill prize in a loot popup: the boss level, its prizes, and whether it is claimed,
    /// claimable or not reached yet. The popup's receive-all button claims them.
    /// </summary>
    public abstract class BossKillRewardColumnUI : MonoBehaviour
    {
        public GameObject MailItemC;

        private GameObject TitleLabel;
        private GameObject ItemBar;
        private GameObject RecieveButton;
        private GameObject AlreadyRec;

        private List<GameObject> MailItemObjectList = new List<GameObject>();

        void Awake()
        {
            TitleLabel = MMUIHelper.FindDeepChild(gameObject, "TitleLabel").gameObject;
            ItemBar = MMUIHelper.FindDeepChild(gameObject, "ItemBar").gameObject;
            RecieveButton = MMUIHelper.FindDeepChild(gameObject, "RecieveButton").gameObject;
            AlreadyRec = MMUIHelper.FindDeepChild(gameObject, "AlreadyRec").gameObject;
        }

        /// <summary>
        /// Shows the prizes of level levelId; records holds the claimed flag of each level in order.
        /// </summary>
        protected void Show(int levelId, List<CommonRewardData> rewardDataList, List<bool> records, string title, bool isAvailable)
        {
            for (int i = 0; i < MailItemObjectList.Count; i++)
            {
                Destroy(MailItemObjectList[i]);
            }
            MailItemObjectList.Clear();

            for (int i = 0; i < rewardDataList.Count; i++)
            {
                GameObject item = Instantiate(MailItemC) as GameObject;
                item.transform.parent = ItemBar.transform;
                item.transform.localPosition = new Vector3(-219 + 110 * i, -9f, 0);
                item.transform.localScale = Vector3.one;
                item.GetComponent<MailItemUI>().InitialMailItem(rewardDataList[i]);
                MailItemObjectList.Add(item);
            }

            bool claimed = levelId >= 1 && records.Count >= levelId && records[levelId - 1];
            AlreadyRec.SetActive(isAvailable && claimed);
            RecieveButton.SetActive(!(isAvailable && claimed));
            MMUIHelper.FindDeepChild(RecieveButton, "ButtonLabel").GetComponent<UILabel>().text = isAvailable ? "可领取" : "未达成";
            TitleLabel.GetComponent<UILabel>().text = title;
        }
    }
}
