namespace IxdeZo.Data
{
    /// <summary>
    /// The limited pet drawing event: it shows as new while its free draw is unused.
    /// </summary>
    public class PetActivityManager : Singleton<PetActivityManager>
    {
        public bool IsActivityOpen;

        public bool HasUsedFreeDraw;

        public int OncePrice = 120;

        public int TencePrice = 1080;

        public bool HasNewPetActivity
        {
            get { return this.IsActivityOpen && !this.HasUsedFreeDraw; }
        }

        /// <summary>Which pet event runs: the server sets it with the pet event's activity (its discount value).</summary>
        public int activityType;

        /// <summary>
        /// Keeps whether today's free draw is used.
        /// </summary>
        public void Save()
        {
            LocalSaveDataManager.Instance.SaveHeroData("_PetActivityData", new PetActivitySaveData { HasUsedFreeDraw = this.HasUsedFreeDraw });
        }

        [SingletonData("LoadData")]
        public void Load()
        {
            PetActivitySaveData data = LocalSaveDataManager.Instance.LoadHeroData<PetActivitySaveData>("_PetActivityData");
            if (data != null)
            {
                this.HasUsedFreeDraw = data.HasUsedFreeDraw;
            }
        }
    }

    public class PetActivitySaveData
    {
        public bool HasUsedFreeDraw;
    }
}
