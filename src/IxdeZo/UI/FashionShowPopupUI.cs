/*
 * Previews a fashion item on the current hero's 3D model, next to the same icon, name,
 * description, slot and match-type fields, with the bonus labels laid out in a row. OnWindowOpen
 * takes "FashionInfo" from the hashtable and passes it to SetFashionInfo, which stores the item
 * and calls RefreshUI. RefreshUI shows the one model whose name matches the current hero's type
 * and hides every other model. It then gives that model to the DragModel found in LoadContent and
 * applies the fashion through the model's FashionCpt before filling the text fields.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Generic;
using UnityEngine;
using IxdeZo.Data;
using FensaVel.UI;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using IxdeZo.DataValueObject;
using IxdeZo;
using IxdeZo.Fashion;
using Wellavia;
namespace IxdeZo.UI
{
    public class FashionShowPopupUI : MMUIBaseWindow
    {
        private GameObject btn_close;
        private GameObject btn_changeFashion;		
        private UISprite EquipDetailBg;

        private UILabel label_fashionDes;
        private UILabel label_fashionPos;
        private UILabel label_fashionName;
        private UILabel label_matchType;
        private UILabel label_bonus;
        private UISprite fashionIcon;
        private Transform bonusList;
        private DragModel DragHeroModel;
        [SerializeField]
        private GameObject[] HeroModels;
        [SerializeField]
        private UILabel bonusLabelPrefab;

        private FashionInfo thisFashionInfo;
        private Vector3 _startPos = new Vector3(-207f, -69f, 0f);
        public override void LoadContent()
        {
            base.LoadContent();
            EquipDetailBg = this.gameObject.FindDeepChild<UISprite>("EquipDetailBg");
            btn_close = this.gameObject.FindDeepChild("btn_close").gameObject;
            btn_changeFashion = this.gameObject.FindDeepChild("btn_changeFashion").gameObject;


            fashionIcon = this.gameObject.FindDeepChild<UISprite>("fashionIcon");
            label_fashionDes = this.gameObject.FindDeepChild<UILabel>("label_des");
            label_fashionPos = this.gameObject.FindDeepChild<UILabel>("label_fPos");
            label_fashionName = this.gameObject.FindDeepChild<UILabel>("fashionName");
            label_matchType = this.gameObject.FindDeepChild<UILabel>("label_matchType");
            label_bonus = this.gameObject.FindDeepChild<UILabel>("label_bonus");

            bonusList = this.gameObject.FindDeepChild("bonusList");

            DragHeroModel = this.gameObject.FindDeepChild<DragModel>("HeroModelBg");
        }

        // Use this for initialization
        public override void OnInitialize()
        {
            base.OnInitialize();

            UIEventListener.Get(btn_close).onClick = delegate(GameObject a)
            {
                MMUIManager.Instance.CloseWindow("FashionShowPopup");
            };
        }

        public override void OnWindowOpen(System.Collections.Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            FashionInfo fashion = hash["FashionInfo"] as FashionInfo;
            SetFashionInfo(fashion);
        }

        #region private方法

        private void RefreshUI()
        {
            HeroInfo curHero = User.Me.CurHero;

            foreach(GameObject hero in HeroModels) 
            { 
                // If no entry matches, every model is hidden and DragHeroModel keeps whatever
                // model it had before.
                if (hero.name == "Hero_" + (int)curHero.HeroType) 
                {
                    hero.SetActive(true);
                    // The rotation is reset on each refresh so that a turn left over from dragging
                    // does not carry into the next preview.
                    hero.transform.localEulerAngles = new Vector3(0, -180, 0);
                    DragHeroModel.DragedModel = hero;
                    // Fashion data is built for the current hero and this item, then bodyID is
                    // overwritten with the hero's UpgradeLevel before being applied with a second
                    // argument of 0.
                    FashionCptData tmpData = Singleton<FashionManager>.Instance.GetFashionCptData(curHero, thisFashionInfo);
                    tmpData.bodyID = curHero.UpgradeLevel;
                    hero.GetComponent<FashionCpt>().SetFashion(tmpData, 0); 
                } 
                else 
                { 
                    hero.SetActive(false); 
                } 
            }
            fashionIcon.spriteName = EquipUIUtil.GetFashionSpriteName(thisFashionInfo);
            label_matchType.text = HeroUIUtil.GetMatchTypeDes(thisFashionInfo.MatchedType);
            label_fashionName.text = thisFashionInfo.FaName;
            label_fashionDes.text = thisFashionInfo.Des;
            label_fashionPos.text = EquipUIUtil.GetFashionPosString(thisFashionInfo);
            SetBonusLabel();
        }
        private void SetBonusLabel()
        {
            // Labels from a previous item are removed before the new ones are created.
            this.bonusList.DestroyAllChildren();
            int idx = 0;
            foreach (KeyValuePair<SLAttri, float> kv in thisFashionInfo.BonusDic)
            {
                UILabel l = Instantiate(bonusLabelPrefab) as UILabel;
                l.transform.SetParent(bonusList);
                l.transform.localScale = Vector3.one;
                // Labels run horizontally 180 units apart at a fixed y of -69, so the third label
                // sits at x = -207 + 360 = 153.
                l.transform.localPosition = _startPos + new Vector3(idx * 180f, 0f, 0f);
                l.text = MMUIHelper.BuildString(new object[] { AttributeUIUtil.GetSLAttriString(kv.Key), "+", string.Format("{0:0%}", kv.Value) });
                idx++;
            }

        }


        #endregion
        #region 装备展示的api


        public void SetFashionInfo(FashionInfo fashion)
        {
            thisFashionInfo = fashion;
            RefreshUI();
        }

        #endregion
    }
}
