namespace UHUD
{
    /// <summary>
    /// The way a floating text drifts from its role's head.
    /// </summary>
    public enum UGuidance
    {
        Up,
        Down,
        Left,
        Right,
        LeftUp,
        LeftDown,
        RightUp,
        RightDown,
    }
}
