using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace IxdeZo.Data
{
    /// <summary>
    /// The genius store: one free single draw a day, and one free ten-draw.
    /// </summary>
    public class GeniusStoreManager : Singleton<GeniusStoreManager>
    {
        public DateTime LastFreeDay = DateTime.MinValue;

        public bool IsTenFreeGet;

        public bool IsTodayFree
        {
            get { return this.LastFreeDay.Date < DateTime.Now.Date; }
        }

        /// <summary>
        /// Paid single draws made; every tenth one gives a whole talent.
        /// </summary>
        public int GoldOnceTimes;

        /// <summary>
        /// Paid single draws left until the next whole talent.
        /// </summary>
        public int GoldLeftTimes
        {
            get { return 10 - this.GoldOnceTimes % 10; }
        }

        /// <summary>
        /// A ten-draw costs ten single draws.
        /// </summary>
        public int GoldTencePrice
        {
            get { return Singleton<CommonData>.Instance.GoldOncePrice * 10; }
        }

        private readonly Queue<KeyValuePair<Action<GameObject>, GameObject>> shakingHands = new Queue<KeyValuePair<Action<GameObject>, GameObject>>();

        private bool listeningShakeHand;

        /// <summary>
        /// A draw first shakes hands with the server, so that its free draws and prices follow the
        /// server's time: the draw (action, with the clicked button) runs when the server answers,
        /// and not at all without an answer.
        /// </summary>
        public void ShakeHand(Action<GameObject> action, GameObject btn)
        {
            if (!this.listeningShakeHand)
            {
                this.listeningShakeHand = true;
                MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += this.HandleShakeHand;
            }
            this.shakingHands.Enqueue(new KeyValuePair<Action<GameObject>, GameObject>(action, btn));
            JsonData data = new JsonData();
            data["HeroUUID"] = User.Me.CurHero.HeroUUID;
            MonoSingleton<ServerManager>.Instance.Send("shakeHand", data, "shakeHand");
        }

        private void HandleShakeHand(string key, JsonData data)
        {
            if (key != "shakeHand" || this.shakingHands.Count == 0)
            {
                return;
            }
            KeyValuePair<Action<GameObject>, GameObject> next = this.shakingHands.Dequeue();
            next.Key(next.Value);
        }
    }
}
