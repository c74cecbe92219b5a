namespace IxdeZo.Data
{
    /// <summary>
    /// Ghost invasions: beating an invader, or holding off one, is counted.
    /// </summary>
    public class InvadeDataManager : Singleton<InvadeDataManager>
    {
        public int FightWinCount;
        public int DefenseWinCount;

        public void FightWin()
        {
            FightWinCount++;
            Singleton<MessageManager>.Instance.CastEvent("Data", "InvadeFightWin");
        }

        public void DefenseWin()
        {
            DefenseWinCount++;
            Singleton<MessageManager>.Instance.CastEvent("Data", "InvadeDefenseWin");
        }
    }
}
