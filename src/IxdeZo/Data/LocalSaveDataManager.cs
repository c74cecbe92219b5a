using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// The current hero's own saves on this device: each key is kept apart per hero (HeroUUID), as
    /// JSON text in the player prefs.
    /// </summary>
    public class LocalSaveDataManager : Singleton<LocalSaveDataManager>
    {
        public void SaveHeroData(string key, object value)
        {
            PlayerPrefsX.SetString(this.HeroKey(key), JsonHelper.Serialize(value));
            PlayerPrefsX.Save();
        }

        public T LoadHeroData<T>(string key) where T : class
        {
            string heroKey = this.HeroKey(key);
            if (!PlayerPrefsX.HasKey(heroKey))
            {
                return null;
            }
            return JsonHelper.Deserialize<T>(PlayerPrefsX.GetString(heroKey));
        }

        public List<T> LoadHeroDataList<T>(string key) where T : class
        {
            string heroKey = this.HeroKey(key);
            if (!PlayerPrefsX.HasKey(heroKey))
            {
                return null;
            }
            return JsonHelper.JsonToClasses<T>(PlayerPrefsX.GetString(heroKey));
        }

        private string HeroKey(string key)
        {
            return User.Me.CurHero.HeroUUID + "_" + key;
        }
    }
}
