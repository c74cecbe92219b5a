/*
 * Plays a one-shot Spine "open" effect over the UI and reports its end through a callback.
 * OpenStoreGeniusSpine creates the effect from Resources on first use and reuses it afterwards. It
 * restarts the "open" animation and hides the effect when the animation completes. OpenSpineQueue
 * and AddSpineQueue only store actions here. IsSpineOpen reports whether the GeniusChestPopup or
 * PetEggPopup window is active.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using FensaVel;
using FensaVel.UI;
using Spine.Unity;
using Spine;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    public class SpineManager : Singleton<SpineManager>
    {
        public Queue<Action> OpenSpineQueue = new Queue<Action>();

        public bool IsSpineOpen
        {
            get
            {
                return MMUIManager.Instance.GetWindow("GeniusChestPopup").IsActived || MMUIManager.Instance.GetWindow("PetEggPopup").IsActived;
            }
        }
        
        GameObject StoreGeniusSpine;

        static Transform uiRoot;
        /// <summary>
        /// The transform is cached on first access; GameObject.Find looks for an object named
        /// "UIRoot".
        /// </summary>
        public static Transform UIRoot
        {
            get
            {
                if (uiRoot == null)
                {
                    uiRoot = UnityEngine.GameObject.Find("UIRoot").transform;
                }
                return uiRoot;
            }
        }

		public void OpenStoreGeniusSpine(Action CallBack)
        {
			if(StoreGeniusSpine == null)
            {
			  StoreGeniusSpine = UnityEngine.Object.Instantiate(Resources.Load("NewResource/Spine/openEffect")) as GameObject;
            }
			StoreGeniusSpine.transform.parent = UIRoot;
            StoreGeniusSpine.transform.localScale = Vector3.one;
            StoreGeniusSpine.transform.localPosition = Vector3.zero;
            // The delegate is declared first so that the lambda below can refer to itself and
            // unsubscribe after a single completion.
            AnimationState.CompleteDelegate theCallback = (state, trackIndex, loopCount) => { };
			StoreGeniusSpine.gameObject.SetActive(true);
            SkeletonAnimation OpenEffect = MMUIHelper.FindDeepChild<SkeletonAnimation>(StoreGeniusSpine, "openEffectSpine");
            // Reset runs before SetAnimation so that each reuse starts the effect from the
            // beginning.
            OpenEffect.Reset();
            OpenEffect.state.SetAnimation(0, "open", false);
            theCallback = (state, trackIndex, loopCount) => 
            {
                CallBack();
                StoreGeniusSpine.gameObject.SetActive(false);
                // Removing the handler stops later plays from calling this call's callback again.
                OpenEffect.state.Complete -= theCallback;
            };
            OpenEffect.state.Complete += theCallback;
        }
        public void AddSpineQueue(Action openShow)
        {
            OpenSpineQueue.Enqueue(openShow);
        }

    }
}
