using CodeStage.AntiCheat.ObscuredTypes;

namespace IxdeZo.Data
{
    /// <summary>
    /// One guild member's request for fragments of a talent: who asks, how many have come in of
    /// how many needed, and how many more gifts the player may still send today.
    /// </summary>
    public class GeniusGiftRequestData
    {
        public int RequestID;

        public int GeniusID;

        public string MemberUUID;

        public string MemberName;

        public ObscuredInt CurNumber;

        public ObscuredInt TotalNeedNumber;

        public ObscuredInt MyGiftTimeRemain;
    }
}
