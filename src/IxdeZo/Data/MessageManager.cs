using System.Collections;
using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// Named channels ("Data", "Stage", ...): a cast hands the key and its hash to every listener
    /// of the channel, in the order they were added.
    /// </summary>
    public class MessageManager : Singleton<MessageManager>
    {
        private readonly Dictionary<string, List<MessageDelegate>> listeners = new Dictionary<string, List<MessageDelegate>>();

        public void AddListener(MessageDelegate listener, string type)
        {
            if (listener == null)
            {
                return;
            }
            List<MessageDelegate> list;
            if (!this.listeners.TryGetValue(type, out list))
            {
                list = new List<MessageDelegate>();
                this.listeners.Add(type, list);
            }
            list.Add(listener);
        }

        public void RemoveListener(MessageDelegate listener, string type)
        {
            List<MessageDelegate> list;
            if (listener != null && this.listeners.TryGetValue(type, out list))
            {
                list.Remove(listener);
            }
        }

        public void CastEvent(string type, string key)
        {
            this.CastEvent(type, key, new Hashtable());
        }

        public void CastEvent(string type, object oldValue, object newValue, string key)
        {
            Hashtable hash = new Hashtable();
            hash["oldValue"] = oldValue;
            hash["newValue"] = newValue;
            this.CastEvent(type, key, hash);
        }

        public void CastEvent(string type, string key, Hashtable hash)
        {
            List<MessageDelegate> list;
            if (!this.listeners.TryGetValue(type, out list))
            {
                return;
            }
            // A copy, so a listener may add or remove listeners while the key is handed out.
            foreach (MessageDelegate listener in list.ToArray())
            {
                listener(key, hash);
            }
        }
    }
}
