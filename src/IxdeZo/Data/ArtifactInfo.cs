namespace IxdeZo.Data
{
    /// <summary>
    /// A relic of the hero: activated once its refine need is met, doubled at twice the need.
    /// </summary>
    public class ArtifactInfo
    {
        public int ID;

        public int NeedRefineLevel;

        public bool IsActivated;

        public bool IsDoubled;

        public int CurrentRefineLevel;

        public bool CanActivate
        {
            get { return !this.IsActivated && this.CurrentRefineLevel >= this.NeedRefineLevel; }
        }

        public bool CanDouble
        {
            get { return this.IsActivated && !this.IsDoubled && this.CurrentRefineLevel >= this.NeedRefineLevel * 2; }
        }
    }
}
