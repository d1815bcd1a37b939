// Stand-in for Unity.Collections.LowLevel.Unsafe: raw memory helpers over NativeMemory.
using System;
using SysUnsafe = System.Runtime.CompilerServices.Unsafe;
using System.Runtime.InteropServices;

namespace Unity.Collections.LowLevel.Unsafe
{
    [AttributeUsage(AttributeTargets.Field)] public sealed class NativeDisableUnsafePtrRestrictionAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class NativeDisableContainerSafetyRestrictionAttribute : Attribute { }

    public static unsafe class UnsafeUtility
    {
        public static void* Malloc(long size, int alignment, Allocator allocator)
        {
            if (allocator <= Allocator.None) throw new ArgumentException("Invalid allocator", nameof(allocator));
            // Every allocator label draws from NativeMemory, so Temp memory is not reclaimed at
            // frame end as in Unity and lasts until Free.
            return NativeMemory.AlignedAlloc((nuint)Math.Max(size, 1), (nuint)Math.Max(alignment, 1));
        }
        public static void Free(void* memory, Allocator allocator) { if (allocator > Allocator.None) NativeMemory.AlignedFree(memory); }
        public static void MemCpy(void* destination, void* source, long size) => Buffer.MemoryCopy(source, destination, size, size);
        public static void MemClear(void* destination, long size) => NativeMemory.Clear(destination, (nuint)size);
        public static int SizeOf<T>() where T : struct => SysUnsafe.SizeOf<T>();
        public static int AlignOf<T>() where T : struct => Math.Min(SysUnsafe.SizeOf<T>(), 16);
        public static void* AddressOf<T>(ref T output) where T : struct => SysUnsafe.AsPointer(ref output);
        public static ref T AsRef<T>(void* ptr) where T : struct => ref SysUnsafe.AsRef<T>(ptr);
        public static ref T ArrayElementAsRef<T>(void* ptr, int index) where T : struct => ref SysUnsafe.Add(ref SysUnsafe.AsRef<T>(ptr), index);
        public static T ReadArrayElement<T>(void* source, int index) => SysUnsafe.Add(ref SysUnsafe.AsRef<T>(source), index);
        public static void WriteArrayElement<T>(void* destination, int index, T value) => SysUnsafe.Add(ref SysUnsafe.AsRef<T>(destination), index) = value;
        public static void CopyStructureToPtr<T>(ref T input, void* ptr) where T : struct => SysUnsafe.AsRef<T>(ptr) = input;
        public static void CopyPtrToStructure<T>(void* ptr, out T output) where T : struct => output = SysUnsafe.AsRef<T>(ptr);
    }

    public static unsafe class NativeArrayUnsafeUtility
    {
        public static void* GetUnsafePtr<T>(this NativeArray<T> a) where T : struct => a.m_Buffer;
        public static void* GetUnsafeReadOnlyPtr<T>(this NativeArray<T> a) where T : struct => a.m_Buffer;
        public static void* GetUnsafeBufferPointerWithoutChecks<T>(NativeArray<T> a) where T : struct => a.m_Buffer;
        /// <summary>
        /// No safety handle is set or needed here; Unity, with checks on, needs one set through
        /// SetAtomicSafetyHandle before the array is used.
        /// </summary>
        public static NativeArray<T> ConvertExistingDataToNativeArray<T>(void* data, int length, Allocator allocator) where T : struct =>
            new NativeArray<T> { m_Buffer = data, m_Length = length, m_AllocatorLabel = allocator };
    }

    public static unsafe class NativeSliceUnsafeUtility
    {
        public static void* GetUnsafePtr<T>(this NativeSlice<T> s) where T : struct => s.m_Buffer;
        public static void* GetUnsafeReadOnlyPtr<T>(this NativeSlice<T> s) where T : struct => s.m_Buffer;
    }
}
