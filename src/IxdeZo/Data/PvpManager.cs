namespace IxdeZo.Data
{
    /// <summary>
    /// The arena: entering starts a fight against the matched opponent.
    /// </summary>
    public class PvpManager : Singleton<PvpManager>
    {
        public bool IsInPvp { get; private set; }

        public void EnterPvp()
        {
            this.IsInPvp = true;
            Singleton<MessageManager>.Instance.CastEvent("Stage", "EnterPvp");
        }

        /// <summary>
        /// The opponent being fought, by name.
        /// </summary>
        public string CurrentOpponent;

        public void EndPvp(string opponent, bool isWin)
        {
            this.IsInPvp = false;
            Singleton<MessageManager>.Instance.CastEvent("Stage", isWin ? "PvpWin" : "PvpLose");
        }
    }
}
