using System;
using System.Collections.Generic;
using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// One guild boss kill prize in the loot popup: the boss level, its prizes, and whether it is
    /// claimed, claimable (the guild has beaten the boss of that level) or not reached yet. The
    /// popup's receive-all button claims them.
    /// </summary>
    public class GuildBossKillRewardColumnUI : MonoBehaviour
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

        public void InitializeMailColumn(GuildBossData data, bool isAvailable)
        {
            for (int i = 0; i < MailItemObjectList.Count; i++)
            {
                Destroy(MailItemObjectList[i]);
            }
            MailItemObjectList.Clear();

            List<CommonRewardData> rewardDataList = GuildBossLootPopupUI.KillRewards(data);
            for (int i = 0; i < rewardDataList.Count; i++)
            {
                GameObject item = Instantiate(MailItemC) as GameObject;
                item.transform.parent = ItemBar.transform;
                item.transform.localPosition = new Vector3(-219 + 110 * i, -9f, 0);
                item.transform.localScale = Vector3.one;
                item.GetComponent<MailItemUI>().InitialMailItem(rewardDataList[i]);
                MailItemObjectList.Add(item);
            }

            List<bool> records = GuildDataManager.Instance.BossKillPrizeRecordList;
            bool claimed = data.LevelID >= 1 && records.Count >= data.LevelID && records[data.LevelID - 1];
            AlreadyRec.SetActive(isAvailable && claimed);
            RecieveButton.SetActive(!(isAvailable && claimed));
            MMUIHelper.FindDeepChild(RecieveButton, "ButtonLabel").GetComponent<UILabel>().text = isAvailable ? "可领取" : "未达成";
            TitleLabel.GetComponent<UILabel>().text = "击败第" + data.LevelID.ToString() + "个首领";
        }
    }
}
