using FensaVel.UI;

namespace IxdeZo.Data
{
    /// <summary>
    /// The registry row of a window opened through TELSAFENManager.
    /// </summary>
    public class TELSAFENWindowInfo
    {
        public MMUIWindowInfo Info;

        public TELSAFENWindowInfo(MMUIWindowInfo info)
        {
            this.Info = info;
        }
    }
}
