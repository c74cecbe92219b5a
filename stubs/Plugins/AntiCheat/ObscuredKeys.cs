// Stand-in for the CodeStage AntiCheat plug-in: the random keys the obscured values are XOR-ed with.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    internal static class ObscuredKeys
    {
        [ThreadStatic]
        static Random random;

        internal static int NextInt()
        {
            if (random == null)
                random = new Random();
            return random.Next(int.MinValue, int.MaxValue);
        }
    }
}
