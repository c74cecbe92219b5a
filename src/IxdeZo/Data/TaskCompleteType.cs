/*
 * Task completion states whose values do not follow the declaration order: Complete is 1,
 * Uncomplete is 2 and Received is 3.
 */
namespace IxdeZo.Data
{
    public enum TaskCompleteType
    {
        Uncomplete = 2,
        Complete = 1,
        Received = 3   
    }
}
