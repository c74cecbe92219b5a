namespace IxdeZo.Data
{
    /// <summary>
    /// An emotion of the chat: the text that stands for it in a line, its prefab and its size.
    /// </summary>
    public class EmotionBaseInfo
    {
        public string EmoText;

        public string PrefebName;

        public int Width;

        public int Height;
    }
}
