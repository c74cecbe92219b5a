using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// One jewel in the jewel choice: either the jewel now in the chosen socket (with a button that
    /// takes it out) or a jewel of the bag (with its count and a button that sets it in).
    /// </summary>
    public class ChangeJewelItem : MonoBehaviour
    {
        private GameObject jewel;
        private UISprite frame;
        private UILabel label_name;
        private UILabel label_des;
        private UILabel label_num;
        private GameObject emptyJewel;
        private GameObject btn_change;
        private UILabel label_change;

        private JewelBaseInfo thisJewelInfo;

        void Awake()
        {
            jewel = MMUIHelper.FindDeepChild(gameObject, "jewel").gameObject;
            frame = MMUIHelper.FindDeepChild<UISprite>(gameObject, "frame");
            label_name = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_name");
            label_des = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_des");
            label_num = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_num");
            emptyJewel = MMUIHelper.FindDeepChild(gameObject, "emptyJewel").gameObject;
            btn_change = MMUIHelper.FindDeepChild(gameObject, "btn_change").gameObject;
            label_change = MMUIHelper.FindDeepChild<UILabel>(btn_change, "label");
        }

        /// <summary>
        /// Shows the jewel set in the socket; its button takes it out.
        /// </summary>
        public void SetGeniusInfo(EquipPos pos, int posId)
        {
            JewelBaseInfo cur;
            Singleton<JewelManager>.Instance.EquipJewelDic[pos].TryGetValue(posId, out cur);
            thisJewelInfo = cur;
            label_num.gameObject.SetActive(false);
            label_change.text = "卸下";
            btn_change.SetActive(cur != null);
            UIEventListener.Get(btn_change).onClick = go =>
            {
                Singleton<JewelManager>.Instance.UnEquipJewel(pos, posId);
            };
            RefreshUI();
        }

        /// <summary>
        /// Shows a jewel of the bag; its button sets it into the socket.
        /// </summary>
        public void SetGeniusInfo(JewelBaseInfo jewelInfo, EquipPos pos, int posId)
        {
            thisJewelInfo = jewelInfo;
            label_num.gameObject.SetActive(true);
            label_num.text = "x" + Singleton<JewelManager>.Instance.GetBagNum(jewelInfo.Id);
            label_change.text = "镶嵌";
            btn_change.SetActive(true);
            UIEventListener.Get(btn_change).onClick = go =>
            {
                Singleton<JewelManager>.Instance.EquipJewel(jewelInfo, pos, posId);
            };
            RefreshUI();
        }

        private void RefreshUI()
        {
            if (thisJewelInfo == null)
            {
                jewel.SetActive(false);
                emptyJewel.SetActive(true);
                label_name.text = "空";
                label_des.text = string.Empty;
                return;
            }
            jewel.SetActive(true);
            emptyJewel.SetActive(false);
            jewel.GetComponent<UISprite>().spriteName = JewelUIUtil.GetJewelSpriteName(thisJewelInfo);
            frame.spriteName = JewelUIUtil.GetJewelFrameName(thisJewelInfo);
            label_name.text = thisJewelInfo.Name;
            label_des.text = thisJewelInfo.ShowDescribe;
        }

        public class ChangeJewelItemData : LoopItemData
        {
            public JewelBaseInfo JewelData;

            public ChangeJewelItemData(JewelBaseInfo jewel)
            {
                JewelData = jewel;
            }
        }
    }
}
