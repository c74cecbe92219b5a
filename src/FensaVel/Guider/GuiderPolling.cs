using System;
using UnityEngine;

namespace FensaVel.Guider
{
    /// <summary>
    /// Asks an IGuiderLogic every frame whether it is ready, then runs the action once and goes.
    /// </summary>
    public class GuiderPolling : MonoBehaviour
    {
        IGuiderLogic logic;
        Action onReady;

        public void StartPolling(IGuiderLogic guiderLogic, Action action)
        {
            logic = guiderLogic;
            onReady = action;
        }

        void Update()
        {
            if (logic == null || !logic.IsGuiderReady())
            {
                return;
            }
            Action action = onReady;
            logic = null;
            onReady = null;
            Destroy(gameObject);
            if (action != null)
            {
                action();
            }
        }
    }
}
