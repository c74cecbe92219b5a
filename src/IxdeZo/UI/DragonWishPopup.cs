/*
 * Offers the dragon's six wishes as six buttons. OnInitialize binds each button once, directly to
 * one request method of AdvRewardManager, and the click sends that request. The popup keeps no
 * state of its own: its buttons stay bound from initialization, and opening it adds nothing beyond
 * the base window's behaviour.
 */
using System.Collections;
using FensaVel.UI;
using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo.UI
{
    /// <summary>
    /// The dragon's wish, granted when a throw passes the end of the adventure board: one of six
    /// wishes, each given by AdvRewardManager.
    /// </summary>
    [XLua.LuaCallCSharp]
    public class DragonWishPopup : MMUIBaseWindow
    {
        private GameObject btn_gold;
        private GameObject btn_diamond;
        private GameObject btn_genius;
        private GameObject btn_pet;
        private GameObject btn_jewel;
        private GameObject btn_totem;

        public override void LoadContent()
        {
            btn_gold = MMUIHelper.FindDeepChild(gameObject, "btn_gold").gameObject;
            btn_diamond = MMUIHelper.FindDeepChild(gameObject, "btn_diamond").gameObject;
            btn_genius = MMUIHelper.FindDeepChild(gameObject, "btn_genius").gameObject;
            btn_pet = MMUIHelper.FindDeepChild(gameObject, "btn_pet").gameObject;
            btn_jewel = MMUIHelper.FindDeepChild(gameObject, "btn_jewel").gameObject;
            btn_totem = MMUIHelper.FindDeepChild(gameObject, "btn_totem").gameObject;
        }

        public override void OnInitialize()
        {
            base.OnInitialize();
            // The manager is fetched once. The handlers are method groups on this instance, so
            // every later opening uses the same bindings.
            AdvRewardManager manager = Singleton<AdvRewardManager>.Instance;
            UIEventListener.Get(btn_gold).onClick = manager.AskServerForWishGold;
            UIEventListener.Get(btn_diamond).onClick = manager.AskServerForWishDiamond;
            UIEventListener.Get(btn_genius).onClick = manager.AskServerForWishGenius;
            UIEventListener.Get(btn_pet).onClick = manager.AskServerForWishPet;
            UIEventListener.Get(btn_jewel).onClick = manager.AskServerForJewel;
            UIEventListener.Get(btn_totem).onClick = manager.AskServerForWishTotem;
        }

        public override void OnWindowOpen(Hashtable info, MMUIWindowInfo windowInfo)
        {
            // Opening only runs the base window's logic; the buttons keep their bindings from
            // OnInitialize.
            base.OnWindowOpen(info, windowInfo);
        }
    }
}
