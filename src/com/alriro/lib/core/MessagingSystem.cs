using System;
using System.Collections.Generic;

namespace com.alriro.lib.core
{
    public delegate bool MessageHandlerDelegate(BaseMessage message);

    /// <summary>
    /// Typed messages: a listener attached to a message type gets every message of that type, in
    /// the order attached, until one of them returns true.
    /// </summary>
    public class MessagingSystem : Singleton<MessagingSystem>
    {
        private readonly Dictionary<Type, List<MessageHandlerDelegate>> _listeners = new Dictionary<Type, List<MessageHandlerDelegate>>();

        public bool AttachListener(Type type, MessageHandlerDelegate handler)
        {
            List<MessageHandlerDelegate> list;
            if (!_listeners.TryGetValue(type, out list))
            {
                list = new List<MessageHandlerDelegate>();
                _listeners[type] = list;
            }
            // The same handler is not added twice for one type; a second attach returns false.
            if (list.Contains(handler))
                return false;
            list.Add(handler);
            return true;
        }

        public bool DetachListener(Type type, MessageHandlerDelegate handler)
        {
            List<MessageHandlerDelegate> list;
            return _listeners.TryGetValue(type, out list) && list.Remove(handler);
        }

        public bool TriggerMessage(BaseMessage message)
        {
            List<MessageHandlerDelegate> list;
            // Listeners are matched on the exact runtime type, so a handler attached to a base
            // type does not get a subclass's messages.
            if (!_listeners.TryGetValue(message.GetType(), out list))
                return false;
            // A copy is walked, so handlers can attach or detach during dispatch.
            foreach (MessageHandlerDelegate handler in list.ToArray())
            {
                // The first handler to return true stops dispatch. False means no handler took the
                // message.
                if (handler(message))
                    return true;
            }
            return false;
        }
    }
}
