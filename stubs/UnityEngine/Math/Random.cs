// Stand-in for UnityEngine.Random: Range(int, int) excludes max, Range(float, float) and value
// include both ends; backed by a System.Random that InitState reseeds (tests use it).
namespace UnityEngine
{
    public static class Random
    {
        static System.Random s_Rng = new System.Random();

        public static void InitState(int seed) => s_Rng = new System.Random(seed);

        /// <summary>A float in [0, 1], both ends included.</summary>
        public static float value => s_Rng.Next(0, (1 << 24) + 1) / (float)(1 << 24);

        public static int Range(int minInclusive, int maxExclusive)
        {
            if (minInclusive == maxExclusive) return minInclusive;
            // With max below min Unity returns a value in (max, min].
            return minInclusive < maxExclusive ? s_Rng.Next(minInclusive, maxExclusive) : s_Rng.Next(maxExclusive + 1, minInclusive + 1);
        }

        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (maxInclusive - minInclusive) * value;
    }
}
