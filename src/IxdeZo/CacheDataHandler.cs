/*
 * Collects JSON payloads and, on a timer started by Init, sends only the most recently pushed one
 * to the server under a single event name. After each send it empties the buffer, so older entries
 * are dropped. The object persists across scene loads.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace IxdeZo
{
    public class CacheDataHandler : MonoBehaviour
    {
        public Stack<JsonData> CachedDatas = new Stack<JsonData>();
        public string EventName;
        bool isInit = false;
        float invokeTime = 0f;

        JsonData nextDataToSend;

        public void Init(string eventName, float invokeDeltaTime)
        {
            EventName = eventName;
            isInit = true;
            invokeTime = invokeDeltaTime;
            // The first send runs one second after Init, then every invokeDeltaTime seconds; each
            // further Init call starts another repeating timer.
            InvokeRepeating("SendData", 1f, invokeTime);
        }

        public void CacheData(JsonData data)
        {
            CachedDatas.Push(data);
        }

        public void ClearCachedData()
        {
            CachedDatas.Clear();
        }

        void Awake()
        {
            DontDestroyOnLoad(gameObject);
        }

        void SendData()
        {
            // Outside a running, unblocked game the buffer is emptied, so the check below finds
            // nothing to send.
            if (!GameManager.IsGameStart || GameManager.BlockGame)
            {
                ClearCachedData();
            }

            if (CachedDatas.Count > 0)
            {
                nextDataToSend = CachedDatas.Pop();
                MonoSingleton<ServerManager>.Instance.SendImmediately(EventName, nextDataToSend);
                ClearCachedData();
            }
        }

        public void ImmediatelySendData()
        {
            SendData();
        }
    }
}
