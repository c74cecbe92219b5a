namespace FensaVel.UI
{
    /// <summary>
    /// Whether a Spine animation draws in front of its panel or behind it.
    /// </summary>
    public enum SpineRenderPos
    {
        Front,
        Back,
    }
}
