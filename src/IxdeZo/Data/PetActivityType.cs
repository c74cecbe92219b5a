/*
 * Two pet activity kinds: Once is 0 and Tence is 1.
 */
namespace IxdeZo.Data
{
    public enum PetActivityType
    {
        Once = 0,
        Tence = 1
    }
}
