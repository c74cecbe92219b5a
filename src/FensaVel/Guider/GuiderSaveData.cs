namespace FensaVel.Guider
{
    /// <summary>
    /// What is kept of one guider: whether the player has finished it.
    /// </summary>
    public class GuiderSaveData
    {
        public int GuiderId;
        public bool IsFinished;
    }
}
