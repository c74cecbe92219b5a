namespace com.alriro.lib.core
{
    /// <summary>
    /// A message sent through MessagingSystem; listeners are found by the message's own type.
    /// </summary>
    public class BaseMessage
    {
        public string Name;

        public BaseMessage()
        {
            Name = GetType().Name;
        }
    }
}
