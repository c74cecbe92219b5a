using System.Collections.Generic;
using FensaVel.Helper;

namespace IxdeZo.Data
{
    /// <summary>
    /// The current hero's own saves on this device: each key is kept apart per hero (HeroUUID),
    /// through DBHelper.
    /// </summary>
    public class LocalSaveDataManager : Singleton<LocalSaveDataManager>
    {
        public void SaveHeroData(string key, object value)
        {
            MonoSingleton<DBHelper>.Instance.SavePlayerPrefs(this.HeroKey(key), value);
        }

        public T LoadHeroData<T>(string key) where T : class
        {
            return MonoSingleton<DBHelper>.Instance.LoadPlayerPref<T>(this.HeroKey(key));
        }

        public List<T> LoadHeroDataList<T>(string key) where T : class
        {
            return MonoSingleton<DBHelper>.Instance.LoadPlayerPrefs<T>(this.HeroKey(key));
        }

        private string HeroKey(string key)
        {
            return User.Me.CurHero.HeroUUID + "_" + key;
        }
    }
}
