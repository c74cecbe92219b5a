/*
 * Shows the gems set in one equipment position: the item's icon, frame and refine-level name, a
 * row of gem slots, the combined gem attributes and any super-gem text. OnWindowOpen hides every
 * slot, reads the position, takes that position's gem dictionary from JewelManager and picks a
 * tall or short layout by gem count. It then calls RefreshEquip and RefreshJewel, and RefreshJewel
 * rebuilds the attribute list through GenerateDes. The window listens to "Data" messages from
 * OnInitialize until OnDestroy; five equip and unload keys redraw the slots and attributes. The
 * unload-all button closes this window and the equipment detail window, then asks for confirmation
 * before unloading.
 */
using UnityEngine;
using System.Collections;
using IxdeZo.Data;
using System.Collections.Generic;
using FensaVel.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using System;

/// <summary>
///   文 件 名： JewelEquipDetailPopup.cs
///   功能描述： 显示穿戴宝石的弹出框
/// </summary>

namespace IxdeZo.UI
{
    public class JewelEquipDetailPopup : MMUIBaseWindow
    {
        private GameObject btn_close;
        private GameObject jewelIcon;
        private UILabel equipName;
        private GameObject jewelBg;

        private Transform panel;
        private Transform jewelDes;
        private GameObject btn_all;
        private GameObject btn_oneKey;
        private UILabel label_super;


        /// <summary>
        /// Instantiated once per attribute; it needs a ColorAttriUI component.
        /// </summary>
        public GameObject colorAttriPrefab;

        private UISprite bg;
        /// <summary>
        /// Fixed positions for the attributes, three to a row, one for each of the six first-level
        /// attributes; GenerateDes takes them in order.
        /// </summary>
        private Vector3[] jeweliPos = new Vector3[] {new Vector3(63f, 0, 0), new Vector3(186f, 0, 0), new Vector3(-315f, 0f, 0), new Vector3(63f, -30f, 0), new Vector3(186f, -30f, 0), new Vector3(-315f, -30f, 0)};
        /// <summary>
        /// Slot widgets set in the inspector. RefreshJewel indexes them once per dictionary entry,
        /// so a position must not hold more gems than there are slots.
        /// </summary>
        [SerializeField]
        private JewelItemHelper[] jewels;
        private EquipPos thisPos;

        /// <summary>
        /// Holds the dictionary instance from EquipJewelDic, not a copy, so message-driven
        /// refreshes read its current entries.
        /// </summary>
        private Dictionary<ObscuredInt, JewelBaseInfo> jewelDic = new Dictionary<ObscuredInt, JewelBaseInfo>();

        public void Register(string type)
        {
            Singleton<MessageManager>.Instance.AddListener(EventHandler, type);
        }

        public void Obsolete()
        {
        }

        /// <summary>
        /// Every handled key redraws only the slots and attributes. The layout picked at open and
        /// the equipment header stay as they were, even if the gem count crosses four.
        /// </summary>
        public void EventHandler(string key, Hashtable hash)
        {
            if (gameObject.activeSelf)
            {
                switch (key)
                {
                    case "EquipJewel":
                        RefreshJewel();
                        break;
                    case "UnEquipJewel":
                        RefreshJewel();
                        break;
                    case "UnloadAllJewel":
                        RefreshJewel();
                        break;
                    case "UnloadOneEquipJewel":
                        RefreshJewel();
                        break;
                    case "UnloadOneKindJewel":
                        RefreshJewel();
                        break;
                }
            }
		}


		public override void LoadContent()
        {
            btn_close = gameObject.FindDeepChild("btn_close").gameObject;
            jewelIcon = gameObject.FindDeepChild("jewelIcon").gameObject;
            jewelBg = gameObject.FindDeepChild("jewelBg").gameObject;
            panel = gameObject.FindDeepChild("panel");
            bg = gameObject.FindDeepChild<UISprite>("bg");
            equipName = gameObject.FindDeepChild<UILabel>("equipName");
            jewelDes = gameObject.FindDeepChild("jewelDes");

            btn_all = gameObject.FindDeepChild("btn_all").gameObject;
            btn_oneKey = gameObject.FindDeepChild("btn_oneKey").gameObject;
            label_super = gameObject.FindDeepChild<UILabel>("label_super");
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            #region 为按钮赋值
            UIEventListener.Get(btn_close).onClick = ClosePage;
            UIEventListener.Get(btn_oneKey).onClick = go =>
            {
                Singleton<JewelManager>.Instance.UnloadOneEquipJewel(thisPos);
            };
            UIEventListener.Get(btn_all).onClick = UnLoadAll;
            #endregion
            Register("Data");

        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            Singleton<MessageManager>.Instance.RemoveListener(EventHandler, "Data");
        }

        public void ClosePage(GameObject btn)
        {
            Singleton<MMUIManager>.Instance.CloseWindow("JewelEquipDetailPopup");
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            // Starts with all slots hidden; RefreshJewel shows one slot per gem.
            foreach (JewelItemHelper t in jewels)
            {
                t.gameObject.SetActive(false);
            }

            // If the key is missing, thisPos and jewelDic keep earlier values; on a first opening
            // jewelDic is the empty initial dictionary.
            if (hash.Contains("EquipPos"))
            {
                thisPos = (EquipPos) hash["EquipPos"];
                jewelDic = Singleton<JewelManager>.Instance.EquipJewelDic[thisPos];
            }

            // Five or more gems use the tall layout, with buttons at y -558 and backgrounds 333
            // and 600 high. Four or fewer use the short layout, with buttons at -413 and heights
            // 190 and 466.
            if (jewelDic.Count > 4)
            {
                panel.localPosition = new Vector3(0, -152, 0);
                btn_all.transform.localPosition = new Vector3(-100, -558, 0);
                btn_oneKey.transform.localPosition = new Vector3(100, -558, 0);
                jewelBg.GetComponent<UIWidget>().height = 333;
                bg.GetComponent<UIWidget>().height = 600;
            }
            else
            {
                panel.localPosition = new Vector3(0, -88, 0);
                btn_all.transform.localPosition = new Vector3(-100, -413, 0);
                btn_oneKey.transform.localPosition = new Vector3(100, -413, 0);
                jewelBg.GetComponent<UIWidget>().height = 190;
                bg.GetComponent<UIWidget>().height = 466;
            }
            RefreshEquip();
            RefreshJewel();
        }

        /// <summary>
        /// Slots are filled in dictionary order with 1-based slot numbers. Slots left over from a
        /// larger earlier set are hidden.
        /// </summary>
        private void RefreshJewel()
        {

            int i = 0;
            foreach (var key_val in jewelDic)
            {
                jewels[i].gameObject.SetActive(true);
                
                // Slot numbers start at 1: the first dictionary entry gets 1, the second gets 2.
                jewels[i].SetThisJewel(key_val.Value, thisPos,i+1);
                i++;
            }
            for (; i < jewels.Length; i++)
            {
                jewels[i].gameObject.SetActive(false);
            }
            // Enables the panel's UIGrid so it arranges the slots that are now active.
            panel.GetComponent<UIGrid>().enabled = true;
            GenerateDes();
        }


        private void RefreshEquip()
        {
            // The hero must have equipment at thisPos; the name and refine data are read by the
            // same key.
            EquipInfo eInfo = User.Me.CurHero.EquipedList[thisPos];
            jewelIcon.GetComponent<UISprite>().spriteName = EquipUIUtil.GetEquipSpriteName(eInfo);
            jewelIcon.FindDeepChild<UISprite>("frame").spriteName = EquipUIUtil.GetEquipFrameSpriteName(eInfo);
            // For refine level 5 the label reads "+5 " followed by the item name.
            equipName.text = "+" + User.Me.CurHero.PosRefineData[thisPos].CurLevel + " " + eInfo.Name;

        }

        private void GenerateDes()
        {
            //清空
            MMUIHelper.DestroyAllChildren(jewelDes);
            // Only attributes with a value are listed, each as an attribute/value pair.
            var dic = Singleton<JewelManager>.Instance.GetJewelPosAttribute(thisPos).GetNonEmptyAttriList();

            // Integer ceiling of count / 3, giving three per row: 0 gives 0 rows, 1 to 3 give 1, 4
            // to 6 give 2.
            var rowNum = (dic.Count + 2)/3;


            int i = 0;


            foreach (var keyValuePair in dic)
            {
                FLAttri attriInfo = keyValuePair.Key;
                float value = keyValuePair.Value;
                GameObject itemGo = (GameObject) Instantiate(colorAttriPrefab);
                // SetParent keeps the world transform by default, so local scale and rotation are
                // reset afterwards to match the parent.
                itemGo.transform.SetParent(jewelDes);
                itemGo.transform.localScale = Vector3.one;
                itemGo.transform.localRotation = Quaternion.identity;
                // Index i follows the dictionary order, so the first three attributes share a row.
                itemGo.transform.localPosition = jeweliPos[i];
                itemGo.GetComponent<ColorAttriUI>().SetAttri(attriInfo, value);
                itemGo.GetComponent<ColorAttriUI>().SetDepth(15);
                i++;
            }

            //检查是否有超级宝石
            var superInfo = Singleton<JewelManager>.Instance.GetSuperJewelPos(thisPos);
            // The super-gem text sits below the attribute rows at y = -108 - 30 * rowNum; for
            // example, 4 attributes give 2 rows and y = -168.
            if (superInfo != null)
            {
                label_super.gameObject.SetActive(true);
                label_super.transform.localPosition=new Vector3(-84,-108,0)+new Vector3(0,-30*rowNum,0);
                label_super.text = superInfo.ShowDescribe;
            }
            else
            {
                label_super.gameObject.SetActive(false);   
			}
        }

        private void UnLoadAll(GameObject btn)
        {
            // The check covers worn gems in all positions, not only this one; with none, the
            // player gets a short message and no dialog.
            if (Singleton<JewelManager>.Instance.EquipedJewelRecords.Count == 0)
            {
                MessageHelper.ShowShortMessage(new string[] {"没有装备宝石！"});
                return;
            }
            // Both windows close before the dialog opens. This method is the handler of this
            // popup's own button, so the second check closes this popup.
            if (Singleton<MMUIManager>.Instance.IsWindowOpen("EquipDetailPopup"))
            {
                Singleton<MMUIManager>.Instance.CloseWindow("EquipDetailPopup");
            }
            if (Singleton<MMUIManager>.Instance.IsWindowOpen("JewelEquipDetailPopup"))
            {
                Singleton<MMUIManager>.Instance.CloseWindow("JewelEquipDetailPopup");
            }
            ShowWashMessage();
        }


        /// <summary>
        /// 弹出确认对话框
        /// </summary>
        private void ShowWashMessage()
        {
            // Runs only if the player confirms in the dialog; declining unloads nothing, and both
            // windows stay closed.
            Action wash_passFunc = () =>
            {
                Singleton<JewelManager>.Instance.UnloadAllJewel();
            };
            String content = "是否将装备上所有宝石全部卸下？";
            Singleton<MMUIManager>.Instance.OpenWindow("NormalMessagePopup", MMUIHelper.Hash("content", content, "action_yes", wash_passFunc));
        }
    }
}
