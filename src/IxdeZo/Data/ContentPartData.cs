using UnityEngine;

namespace IxdeZo.Data
{
    /// <summary>
    /// One piece of an emotion label: a text piece (BaseInfo null) or an emotion, with the
    /// characters it covers, its line and its place.
    /// </summary>
    public class ContentPartData
    {
        public EmotionBaseInfo BaseInfo;

        public GameObject EmoGo;

        public int Start_Index;

        public int End_Index;

        public int Line_Index;

        public Vector3 Pos;
    }
}
