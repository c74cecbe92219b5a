using System.Collections;
using FensaVel.UI;
using IxdeZo.Data;

namespace IxdeZo.UI
{
    /// <summary>
    /// A window opened through TELSAFENManager. It is an MMUIBaseWindow in the one window registry;
    /// each open hands the window its registry row as a TELSAFENWindowInfo.
    /// </summary>
    public class TELSAFENBaseWindow : MMUIBaseWindow
    {
        public sealed override void OnWindowOpen(Hashtable hash, MMUIWindowInfo windowInfoData)
        {
            base.OnWindowOpen(hash, windowInfoData);
            this.OnWindowOpen(hash, new TELSAFENWindowInfo(windowInfoData));
        }

        public virtual void OnWindowOpen(Hashtable hash, TELSAFENWindowInfo windowInfoData)
        {
        }
    }
}
