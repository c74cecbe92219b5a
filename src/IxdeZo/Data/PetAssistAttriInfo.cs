namespace IxdeZo.Data
{
    /// <summary>
    /// One assist attribute of a pet: its kind and quality come from a wash, its level from
    /// refining (CurrentRefineValue counts every refine point since the last wash).
    /// </summary>
    public class PetAssistAttriInfo
    {
        public PetAttriType AttriType;

        public AttriQualityType QualityType;

        public int Level = 1;

        public int CurrentRefineValue;

        /// <summary>
        /// Refine items spent on this attribute since the last wash; a wash returns part of them.
        /// </summary>
        public int RefineItemUsed;

        public PetInfo thisParent;

        /// <summary>
        /// Refine points the next level takes in total; -1 when the pet's star caps the level.
        /// </summary>
        public int NextAttriRefineNum
        {
            get { return Singleton<PetManager>.Instance.GetRefineNum(this.Level + 1, this.thisParent); }
        }

        /// <summary>
        /// Refine points between this level and the next.
        /// </summary>
        public int NextLevelNum
        {
            get
            {
                int next = this.NextAttriRefineNum;
                return next == -1 ? -1 : next - Singleton<PetManager>.Instance.GetRefineNum(this.Level, this.thisParent);
            }
        }

        /// <summary>
        /// Percent bonus: S gives 8 at level 1, each worse quality 2 less, each level 1 more.
        /// </summary>
        public int Value
        {
            get { return 8 - 2 * (int)this.QualityType + (this.Level - 1); }
        }

        public string ShowDescribe
        {
            get { return this.AttriType.ToString() + " +" + this.Value.ToString() + "%"; }
        }

        public PetAssistAttriInfo GetCopy(PetInfo parent)
        {
            PetAssistAttriInfo copy = (PetAssistAttriInfo)this.MemberwiseClone();
            copy.thisParent = parent;
            return copy;
        }
    }
}
