using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// Draws by weight: each object's chance is its Weight over the sum of the weights still in the
    /// draw.
    /// </summary>
    public static class RandomHelper
    {
        /// <summary>
        /// Draws count different objects (fewer if the list is shorter); objects with no weight are
        /// never drawn.
        /// </summary>
        public static List<T> GetRandomList<T>(List<T> list, int count) where T : RandomObject
        {
            List<T> pool = new List<T>();
            foreach (T item in list)
            {
                if (item.Weight > 0)
                {
                    pool.Add(item);
                }
            }
            List<T> result = new List<T>();
            while (result.Count < count && pool.Count > 0)
            {
                int total = 0;
                foreach (T item in pool)
                {
                    total += item.Weight;
                }
                int roll = UnityEngine.Random.Range(0, total);
                for (int i = 0; i < pool.Count; i++)
                {
                    if (roll < pool[i].Weight)
                    {
                        result.Add(pool[i]);
                        pool.RemoveAt(i);
                        break;
                    }
                    roll -= pool[i].Weight;
                }
            }
            return result;
        }
    }
}
