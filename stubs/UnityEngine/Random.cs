// Stand-in for Unity's Random: a seedable xorshift generator; the same seed gives the same numbers.
using System;

namespace UnityEngine
{
    public static class Random
    {
        static int seedValue;
        static uint s0, s1, s2, s3;

        static Random()
        {
            // Every run starts from seed 0, so the sequence is the same each time, unlike Unity,
            // which seeds its generator with a random value at startup.
            seed = 0;
        }

        public static int seed
        {
            get { return seedValue; }
            set
            {
                seedValue = value;
                s0 = (uint)value;
                s1 = s0 * 1812433253u + 1u;
                s2 = s1 * 1812433253u + 1u;
                s3 = s2 * 1812433253u + 1u;
            }
        }

        static uint Next()
        {
            uint t = s0 ^ (s0 << 11);
            s0 = s1;
            s1 = s2;
            s2 = s3;
            s3 = s3 ^ (s3 >> 19) ^ t ^ (t >> 8);
            return s3;
        }

        // Between 0 and 1, both included.
        public static float value
        {
            get { return (Next() & 0x7FFFFF) / 8388607f; }
        }

        // min included, max excluded; returns min when they are equal.
        public static int Range(int min, int max)
        {
            if (min < max)
            {
                return (int)(min + Next() % (long)((long)max - min));
            }
            if (min > max)
            {
                return (int)(min - Next() % (long)((long)min - max));
            }
            return min;
        }

        // Both ends included.
        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }

        public static Vector3 insideUnitSphere
        {
            get
            {
                while (true)
                {
                    Vector3 v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
                    if (v.sqrMagnitude <= 1f)
                    {
                        return v;
                    }
                }
            }
        }
    }
}
