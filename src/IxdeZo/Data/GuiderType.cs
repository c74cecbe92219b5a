namespace IxdeZo.Data
{
    /// <summary>
    /// Soft: an arrow that leads without blocking; EventTrigger: started by a game event.
    /// </summary>
    public enum GuiderType
    {
        Soft = 0,
        EventTrigger
    }
}
