namespace IxdeZo.UI
{
    public delegate void LoadProgressHandler(float progress, string loadName);

    /// <summary>
    /// Loading reports its progress (0 to 1) and what it loads; the loading popup listens.
    /// </summary>
    public class LoadProgressEvent : Singleton<LoadProgressEvent>
    {
        public event LoadProgressHandler OnLoadProgress;

        public void CastProgress(float progress, string loadName)
        {
            LoadProgressHandler handler = this.OnLoadProgress;
            if (handler != null)
            {
                handler(progress, loadName);
            }
        }
    }
}
