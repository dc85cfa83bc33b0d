// Stand-in for the Unity engine (UnityEngine): Random, seedable (Random.InitState; the
// env var UNITY_RANDOM_SEED gives the starting seed, otherwise it comes from the clock).
using System;

namespace UnityEngine
{
    public static class Random
    {
        static System.Random sRng = new System.Random(StartSeed());

        static int StartSeed()
        {
            int s;
            string env = Environment.GetEnvironmentVariable("UNITY_RANDOM_SEED");
            return int.TryParse(env, out s) ? s : Environment.TickCount;
        }

        public static void InitState(int seed) { sRng = new System.Random(seed); }

        // 整数版：[min, max)；min >= max 时返回 min
        public static int Range(int min, int max)
        {
            if (min >= max) return min;
            return sRng.Next(min, max);
        }
        // 浮点版：[min, max]
        public static float Range(float min, float max) { return min + (max - min) * value; }
        public static float value { get { return (float)sRng.NextDouble(); } }

        public static Vector2 insideUnitCircle
        {
            get
            {
                double a = sRng.NextDouble() * Math.PI * 2.0;
                double r = Math.Sqrt(sRng.NextDouble());
                return new Vector2((float)(Math.Cos(a) * r), (float)(Math.Sin(a) * r));
            }
        }
    }
}
