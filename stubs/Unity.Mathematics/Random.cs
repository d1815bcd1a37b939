// Stand-in for Unity.Mathematics.Random: xorshift32 generator struct.
using System;

namespace Unity.Mathematics
{
    [Serializable]
    public struct Random
    {
        public uint state;
        public Random(uint seed) { state = seed; if (state == 0) throw new ArgumentException("Seed must be non-zero"); NextState(); }
        /// <summary>
        /// A zero seed is not rejected here as it is in Unity with checks on; state then stays zero
        /// and each draw repeats the same value.
        /// </summary>
        public void InitState(uint seed = 0x6E624EB7u) { state = seed; NextState(); }
        uint NextState() { uint t = state; state ^= state << 13; state ^= state >> 17; state ^= state << 5; return t; }

        public int NextInt() => (int)NextState() ^ -2147483648;
        public int NextInt(int min, int max) => (int)(((ulong)(uint)(max - min) * NextState()) >> 32) + min;
        public float NextFloat() => BitConverter.Int32BitsToSingle(0x3f800000 | (int)(NextState() >> 9)) - 1f;
        public float NextFloat(float min, float max) => NextFloat() * (max - min) + min;
        public float3 NextFloat3() => new float3(NextFloat(), NextFloat(), NextFloat());
        public float3 NextFloat3(float3 min, float3 max) { var r = NextFloat3(); return r * (max - min) + min; }
        public float3 NextFloat3Direction()
        {
            float z = NextFloat() * 2f - 1f, r = MathF.Sqrt(MathF.Max(1f - z * z, 0f)), a = NextFloat() * 2f * MathF.PI;
            return new float3(MathF.Cos(a) * r, MathF.Sin(a) * r, z);
        }
    }
}
