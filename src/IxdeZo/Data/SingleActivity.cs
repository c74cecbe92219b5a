using System;

namespace IxdeZo.Data
{
    /// <summary>
    /// One row of the server's activity key list: which button, its dates ("yyyy-MM-dd HH:mm",
    /// empty for no dates), its version and its discount.
    /// </summary>
    [Serializable]
    public class SingleActivity
    {
        public string ActivityName;

        public string ButtonName;

        public string BeginDate;

        public string EndDate;

        public int ActivityVersion;

        public double DiscountValue;
    }
}
