namespace FensaVel.Guider
{
    /// <summary>
    /// Raised with the step that has ended.
    /// </summary>
    public delegate void StepEndDelegate(StepInfo step);
}
