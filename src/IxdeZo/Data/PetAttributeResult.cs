namespace IxdeZo.Data
{
    /// <summary>
    /// What one refine did to one assist attribute.
    /// </summary>
    public class PetAttributeResult
    {
        public int SlotId;

        public int RefineNum;

        public bool IsLevelUp;
    }
}
