using FensaVel.UI;

namespace IxdeZo.Data
{
    /// <summary>
    /// Opens and closes windows by name, through the one window registry that MMUIManager keeps.
    /// </summary>
    public class TELSAFENManager : Singleton<TELSAFENManager>
    {
        public void OpenWindow(string name)
        {
            Singleton<MMUIManager>.Instance.OpenWindow(name);
        }

        public void CloseWindow(string name)
        {
            Singleton<MMUIManager>.Instance.CloseWindow(name);
        }
    }
}
