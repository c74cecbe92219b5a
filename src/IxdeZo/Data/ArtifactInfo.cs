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
    
        public ArtifactInfo()
        {
        }

        /// <summary>
        /// A relic from its saved form: its refine level and which of its bonuses are on.
        /// </summary>
        public ArtifactInfo(ArtifactSaveData save)
        {
            this.ID = save.Id;
            this.CurrentRefineLevel = save.Level;
            this.IsActivated = save.IsActivateAttri1;
            this.IsDoubled = save.IsActivateAttri2;
        }

        /// <summary>
        /// The hero the relic belongs to.
        /// </summary>
        public HeroInfo Owner { get; private set; }

        public void SetOwner(HeroInfo owner)
        {
            this.Owner = owner;
        }
}
}
