/*
 * Popup listing past PVP matches, rebuilt each time it opens. RefreshRecord wraps each
 * PvpRecordInfo from PvpManager.Instance.RecordList in a PlayerRecordItem.PvpRecordData. It then
 * gives the list to the LoopScrollView along with OnInitHeroData, which unwraps each item and
 * calls SetRecordInfo on the row's PlayerRecordItem. The close button is wired in OnInitialize
 * using the reference found by LoadContent.
 */
using System.Collections;
using System.Collections.Generic;
using FensaVel.UI;
using UnityEngine;
using FensaVel;
using IxdeZo;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class PvpRecordPopup : MMUIBaseWindow {

        private GameObject btn_close;
        private LoopScrollView contentPanel;

        public override void OnInitialize()
        {
            base.OnInitialize();
            UIEventListener.Get(btn_close).onClick = ClosePage;
        }

        public override void LoadContent()
        {
            btn_close = MMUIHelper.FindDeepChild(gameObject, "btn_close").gameObject;
            contentPanel = MMUIHelper.FindDeepChild<LoopScrollView>(gameObject, "contentPanel");
            
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // The records are rebuilt on every open, so matches added since the last open appear
            // without any other call.
            RefreshRecord();
        }

        public void ClosePage(GameObject btn)
        {
            MMUIManager.Instance.CloseWindow("PvpRecordPopup");
        }

        public void RefreshRecord()
        {
            List<LoopItemData> recordDataList = new List<LoopItemData>();
            List<PvpRecordInfo> recordList = PvpManager.Instance.RecordList;
            for (int i = 0; i < recordList.Count; ++i)
            {
                PlayerRecordItem.PvpRecordData hero = new PlayerRecordItem.PvpRecordData(recordList[i]);
                recordDataList.Add(hero);
            }
            // The method group OnInitHeroData is converted to the scroll view's delegate type
            // implicitly.
            contentPanel.CommonInitOrReset(recordDataList, OnInitHeroData);
        }

        #region ScrollView
        //设置每个item中的数据
        private void OnInitHeroData(LoopItemObject heroData, LoopItemData itemData)
        {
            // The cast relies on RefreshRecord adding only PvpRecordData items.
            PlayerRecordItem.PvpRecordData hero = (PlayerRecordItem.PvpRecordData)itemData;
            PlayerRecordItem rankInfoItem = heroData.widget.GetComponent<PlayerRecordItem>();
            rankInfoItem.SetRecordInfo(hero.thisRecord);
        }
        #endregion
    }
}
