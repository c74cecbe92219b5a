namespace MMCommon
{
    /// <summary>
    /// What a guider leads to: the first steps of play, or a module that has just unlocked.
    /// </summary>
    public enum GuiderTag
    {
        Normal,
        ModuleUnlock
    }
}
