namespace IxdeZo.Data
{
    /// <summary>
    /// One player's row in the pet event's score ranking: the place, the name and the score.
    /// </summary>
    public class PetActivityRankInfo
    {
        public int Rank;
        public string Name;
        public int Score;
    }
}
