// Stand-in for Unity.Burst: the [BurstCompile] marker (code runs as plain C#) and the namespaces the game imports.
using System;

namespace Unity.Burst
{
    public enum FloatMode { Default, Strict, Deterministic, Fast }
    public enum FloatPrecision { Standard, High, Medium, Low }
    public enum OptimizeFor { Default, Performance, Size, FastCompilation, Balanced }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Assembly)]
    public sealed class BurstCompileAttribute : Attribute
    {
        public BurstCompileAttribute() { }
        public BurstCompileAttribute(FloatPrecision floatPrecision, FloatMode floatMode) { FloatPrecision = floatPrecision; FloatMode = floatMode; }
        public FloatMode FloatMode { get; set; }
        public FloatPrecision FloatPrecision { get; set; }
        public OptimizeFor OptimizeFor { get; set; }
        public bool Debug { get; set; }
    }
}

namespace Unity.Burst.CompilerServices
{
    /// <summary>
    /// Empty here, whereas Burst's Hint offers Likely, Unlikely and Assume to the compiler.
    /// </summary>
    public static class Hint
    {
    }
}

namespace Unity.Burst.Intrinsics
{
    public struct v128 { public ulong ULong0, ULong1; }
}
