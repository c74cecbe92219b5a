namespace IxdeZo
{
    /// <summary>
    /// The server's answer to a ghost request: another player passing through the stage, as its
    /// hero (name, class and level); no ghost when Success is false.
    /// </summary>
    public class GetGhostResponse
    {
        public bool Success;
        public string UserName;
        public int HeroType;
        public int HeroLevel;
    }
}
