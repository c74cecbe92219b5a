/*
 * Orders activities by completion type, then by ascending ID when the types match, for use in list
 * sorting.
 */
using System.Collections.Generic;
namespace IxdeZo.Data
{
    public class ActivityComparator<T> : IComparer<T> where T : BaseActivityInfo
    {

        public int Compare(T a, T b)
        {
            if (a.ThisTaskCompleteType == b.ThisTaskCompleteType)
            {
                return a.ID.CompareTo(b.ID);
            }

            return a.ThisTaskCompleteType.CompareTo(b.ThisTaskCompleteType);
        }
    }
}
