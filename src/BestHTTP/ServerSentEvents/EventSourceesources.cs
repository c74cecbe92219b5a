/*
 * Declares the callback signatures an EventSource raises: general, error, message, event, state
 * change and retry. It also declares the States an EventSource moves through, from Initial to
 * Closed.
 */
namespace BestHTTP.ServerSentEvents
{
    public delegate void OnGeneralEventDelegate(EventSource eventSource);
    public delegate void OnErrorDelegate(EventSource eventSource, string error);
    public delegate void OnMessageDelegate(EventSource eventSource, Message message);
    public delegate void OnEventDelegate(EventSource eventSource, Message message);
    public delegate void OnStateChangedDelegate(EventSource eventSource, States oldState, States newState);
    public delegate bool OnRetryDelegate(EventSource eventSource);

    /// <summary>
    /// Initial is declared first, so an unassigned States value reads as Initial.
    /// </summary>
    public enum States
    {
        Initial,
        Connecting,
        Open,
        Retrying,
        Closing,
        Closed
    }
}
