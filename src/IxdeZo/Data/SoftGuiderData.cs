using System.Collections.Generic;
using FensaVel.Guider;

namespace IxdeZo.Data
{
    /// <summary>
    /// One row of Data/SoftGuiderData: an arrow guide that starts when its stage is reached.
    /// </summary>
    public class SoftGuiderData
    {
        public int GuiderId;
        public int Priority;
        public int TriggerStage;
        public string RelateKeyPage;
        /// <summary>A GuiderTag member name.</summary>
        public string Tag;
        public List<StepData> StepList;
    }
}
