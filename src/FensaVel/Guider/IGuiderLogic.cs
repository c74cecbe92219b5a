namespace FensaVel.Guider
{
    /// <summary>
    /// Kept by a window whose guide step waits for the window's own state (an event trigger
    /// guider): the step starts once IsGuiderReady answers true.
    /// </summary>
    public interface IGuiderLogic
    {
        bool IsGuiderReady();
    }
}
