using System.Collections;
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    /// <summary>
    /// The attribute window of the hero detail window's attribute button: one row per
    /// first-level attribute to put the free points in or take unsaved ones back, the free points
    /// left, and the confirm that keeps the unsaved points.
    /// </summary>
    public class AddAttriWindowUI : MMUIBaseWindow
    {
        GameObject btn_back;
        GameObject btn_confirm;
        UILabel label_leftPoint;

        public override void LoadContent()
        {
            base.LoadContent();
            btn_back = MMUIHelper.FindDeepChild(gameObject, "btn_back").gameObject;
            btn_confirm = MMUIHelper.FindDeepChild(gameObject, "btn_confirm").gameObject;
            label_leftPoint = MMUIHelper.FindDeepChild<UILabel>(gameObject, "label_leftPoint");
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            // Back closes this window and then opens the hero detail window, as the skill window's.
            UIEventListener.Get(btn_back).onClick = delegate(GameObject go)
            {
                MMUIManager.Instance.CloseWindow("AddAttriWindow");
                MMUIManager.Instance.OpenWindow("HeroDetailWindow");
            };
            UIEventListener.Get(btn_confirm).onClick = delegate(GameObject go)
            {
                User.Me.CurHero.SaveAttri();
            };
        }

        public override void InitEventListener()
        {
            base.InitEventListener();
            MessageManager.Instance.AddListener(EventHandler, "Data");
        }

        public override void RemoveEventListener()
        {
            base.RemoveEventListener();
            MessageManager.Instance.RemoveListener(EventHandler, "Data");
        }

        public override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            RefreshUI();
        }

        /// <summary>
        /// A point put in, taken back or confirmed changes the rows, so they are redrawn on any
        /// data change while the window shows.
        /// </summary>
        public void EventHandler(string key, Hashtable hash)
        {
            if (gameObject.activeSelf)
            {
                RefreshUI();
            }
        }

        void RefreshUI()
        {
            label_leftPoint.text = User.Me.CurHero.LeftAttribute.ToString();
            foreach (FLAttri attri in System.Enum.GetValues(typeof(FLAttri)))
            {
                MMUIHelper.FindDeepChild<AddAttriItemUI>(gameObject, attri.ToString()).SetAttri(attri);
            }
        }
    }
}
