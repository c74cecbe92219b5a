using System.Collections.Generic;
using UnityEngine;

namespace Fensafen.UI
{
    /// <summary>
    /// Hands out the sprites of the uGUI atlases by atlas and sprite name, loading each from
    /// Resources (atlas folder/sprite name) once.
    /// </summary>
    public class UISpriteManager : Singleton<UISpriteManager>
    {
        private readonly Dictionary<string, Sprite> m_Sprites = new Dictionary<string, Sprite>();

        public Sprite GetSprite(string atlasName, string spriteName)
        {
            string path = atlasName + "/" + spriteName;
            Sprite sprite;
            if (!m_Sprites.TryGetValue(path, out sprite))
            {
                sprite = Resources.Load<Sprite>(path);
                m_Sprites[path] = sprite;
            }
            return sprite;
        }
    }
}
