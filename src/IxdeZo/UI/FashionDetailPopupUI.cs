/*
 * Shows a detail popup for one fashion item: its icon, name, description, slot, match type and a
 * column of bonus-attribute labels. LoadContent looks up the child widgets by name, and
 * OnInitialize wires the close and change buttons and subscribes to NewLogicManager events.
 * OnWindowOpen reads "FashionInfo" and "FromWindow" from the hashtable and sets the change
 * button's visibility from the source. It then calls SetFashionInfo, which stores the item and
 * redraws through RefreshUI. RefreshNewLogic reads the stored item's slot to decide whether the
 * "new" marker on the change button is shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using IxdeZo.DataValueObject;
using IxdeZo;
namespace IxdeZo.UI
{
    public class FashionDetailPopupUI : MMUIBaseWindow
    {
        private GameObject btn_close;
        private GameObject btn_changeFashion;
        private UISprite bg;
        private UISprite attriDes;

        private UILabel label_fashionDes;
        private UILabel label_fashionPos;
        private UILabel label_fashionName;
        private UILabel label_matchType;
        private UILabel label_bonus;
        private UISprite fashionIcon;
        private Transform bonusList;
        private GameObject changeFashion_isNew;
        private FashionInfo thisFashionInfo;
        [SerializeField]
        private UILabel bonusLabelPrefab;
        /// <summary>
        /// Local position of the first bonus label inside bonusList; each later label moves down by
        /// _deltaY, so the third label (idx 2) sits at y = -69 + 2 * -28 = -125.
        /// </summary>
        private Vector3 _startPos = new Vector3(-207f, -69f, 0f);
        private float _deltaY = -28f;


        /// <summary>
        /// Subscribed to NewLogicManager in OnInitialize; every key except "NewFashionDataChange"
        /// is ignored.
        /// </summary>
        public void HandleNewLogicChange(string key)
        {
            if (key == "NewFashionDataChange")
            {
                RefreshNewLogic();
            }
        }
        private void RefreshNewLogic()
        {
            NewLogicManager manager = Singleton<NewLogicManager>.Instance;
            // The marker is hidden first so that it clears once the condition below stops holding,
            // and is shown again only when it still holds.
            changeFashion_isNew.SetActive(false);
            // The && chain short-circuits, so thisFashionInfo is only read while the window is
            // active, the manager reports a new fashion, and the slot list is checked last.
            if (this.gameObject.activeSelf && manager.HaveNewFashion && manager.NewFashionPos.Contains(thisFashionInfo.FaPosition))
            {
                changeFashion_isNew.SetActive(true);
            }
        }


        public override void LoadContent()
        {
            base.LoadContent();
            bg = this.gameObject.FindDeepChild<UISprite>("bg");
            attriDes = this.gameObject.FindDeepChild<UISprite>("attriDes");
            btn_close = this.gameObject.FindDeepChild("btn_close").gameObject;
            btn_changeFashion = this.gameObject.FindDeepChild("btn_changeFashion").gameObject;
            fashionIcon = this.gameObject.FindDeepChild<UISprite>("fashionIcon");
            label_fashionDes = this.gameObject.FindDeepChild<UILabel>("label_des");
            label_fashionPos = this.gameObject.FindDeepChild<UILabel>("label_fPos");
            label_fashionName = this.gameObject.FindDeepChild<UILabel>("fashionName");
            label_matchType = this.gameObject.FindDeepChild<UILabel>("label_matchType");
            label_bonus = this.gameObject.FindDeepChild<UILabel>("label_bonus");
            // The marker is searched under the change button, not under the window root.
            changeFashion_isNew = btn_changeFashion.FindDeepChild("haveNew").gameObject;
            bonusList = this.gameObject.FindDeepChild("bonusList");
        }

        // Use this for initialization
        public override void OnInitialize()
        {
            base.OnInitialize();

            UIEventListener.Get(btn_close).onClick = delegate(GameObject a)
            {
                MMUIManager.Instance.CloseWindow("FashionDetailPopup");
            };
            UIEventListener.Get(btn_changeFashion).onClick = GotoChangeFashionWindow;
            NewLogicManager.Instance.NewLogicEvent += new NewLogicManager.NewLogicEventHandler(HandleNewLogicChange);
        }


        public override void OnWindowOpen(System.Collections.Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // The "as" casts give null for a missing key or a wrong type; a missing "FromWindow"
            // leaves the change button visible, but "FashionInfo" must be present because
            // RefreshUI dereferences it.
            FashionInfo fashion = hash["FashionInfo"] as FashionInfo;
            string fromWindow = hash["FromWindow"] as string;
            if (fromWindow == "Bag")
            {
                btn_changeFashion.SetActive(false);
            }
            else
            {
                btn_changeFashion.SetActive(true);
            }
            SetFashionInfo(fashion);
            // Runs after SetFashionInfo because it reads the new item's FaPosition.
            RefreshNewLogic();
        }
        #region 装备展示的api



        public void SetFashionInfo(FashionInfo fashion)
        {
            thisFashionInfo = fashion;
            RefreshUI();
        }
        #endregion
        #region private方法


        private void RefreshUI()
        {
            fashionIcon.spriteName = EquipUIUtil.GetFashionSpriteName(thisFashionInfo);
            label_matchType.text = HeroUIUtil.GetMatchTypeDes(thisFashionInfo.MatchedType);
            label_fashionName.text = thisFashionInfo.FaName;
            label_fashionDes.text = thisFashionInfo.Des;
            label_fashionPos.text = EquipUIUtil.GetFashionPosString(thisFashionInfo);
            // Both backgrounds grow 27 px for each bonus after the first. With 3 bonuses, bg is
            // 259 + 54 = 313 and attriDes is 98 + 54 = 152; with no bonuses both shrink by 27.
            bg.height = 259 + 27 * (thisFashionInfo.BonusDic.Count - 1);
            attriDes.height = 98 + 27 * (thisFashionInfo.BonusDic.Count - 1);
            SetBonusLabel();
        }
        private void SetBonusLabel()
        {
            // Earlier labels are destroyed first so that reopening the popup does not stack a
            // second column of labels.
            this.bonusList.DestroyAllChildren();
            int idx = 0;
            foreach (KeyValuePair<SLAttri, float> kv in thisFashionInfo.BonusDic)
            {
                UILabel l = Instantiate(bonusLabelPrefab) as UILabel;
                l.transform.SetParent(bonusList);
                l.transform.localScale = Vector3.one;
                l.transform.localPosition = _startPos + new Vector3(0f, idx * _deltaY, 0f);
                // "{0:0%}" multiplies by 100 and prints a whole percent, so a bonus of 0.2 shows
                // as the attribute name followed by "+20%".
                l.text = MMUIHelper.BuildString(new object[] { AttributeUIUtil.GetSLAttriString(kv.Key), "+", string.Format("{0:0%}", kv.Value) });
                idx++;
            }

        }
        private void GotoChangeFashionWindow(GameObject button)
        {
          
            // The change popup receives only this item's slot, under the key "FashionPosition".
            MMUIManager.Instance.OpenWindow("ChangeFashionPopup", MMUIHelper.Hash("FashionPosition", thisFashionInfo.FaPosition));
        }

        #endregion
    }
}
