// Stand-in for Unity.Collections NativeArray<T> / NativeSlice<T>: buffers in real unmanaged memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Jobs;

namespace Unity.Collections
{
    public enum Allocator { Invalid = 0, None = 1, Temp = 2, TempJob = 3, Persistent = 4, AudioKernel = 5 }
    public enum NativeArrayOptions { UninitializedMemory = 0, ClearMemory = 1 }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter)] public sealed class ReadOnlyAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class WriteOnlyAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class NativeDisableParallelForRestrictionAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class DeallocateOnJobCompletionAttribute : Attribute { }

    public unsafe struct NativeArray<T> : IDisposable, IEnumerable<T>, IEquatable<NativeArray<T>> where T : struct
    {
        internal void* m_Buffer;
        internal int m_Length;
        internal Allocator m_AllocatorLabel;

        public NativeArray(int length, Allocator allocator, NativeArrayOptions options = NativeArrayOptions.ClearMemory)
        {
            if (length < 0) throw new ArgumentOutOfRangeException(nameof(length));
            long size = (long)UnsafeUtility.SizeOf<T>() * length;
            m_Buffer = UnsafeUtility.Malloc(Math.Max(size, 1), 16, allocator);
            m_Length = length; m_AllocatorLabel = allocator;
            if (options == NativeArrayOptions.ClearMemory) UnsafeUtility.MemClear(m_Buffer, size);
        }
        public NativeArray(T[] array, Allocator allocator) : this(array.Length, allocator, NativeArrayOptions.UninitializedMemory) { CopyFrom(array); }
        public NativeArray(NativeArray<T> array, Allocator allocator) : this(array.Length, allocator, NativeArrayOptions.UninitializedMemory) { CopyFrom(array); }

        public int Length => m_Length;
        public bool IsCreated => m_Buffer != null;
        public T this[int index]
        {
            get { Check(index); return Unsafe.Add(ref Unsafe.AsRef<T>(m_Buffer), index); }
            set { Check(index); Unsafe.Add(ref Unsafe.AsRef<T>(m_Buffer), index) = value; }
        }
        void Check(int i) { if (m_Buffer == null) throw new ObjectDisposedException("NativeArray"); if ((uint)i >= (uint)m_Length) throw new IndexOutOfRangeException($"Index {i} is out of range of '{m_Length}' Length."); }

        /// <summary>
        /// Dispose nulls the pointer in this copy of the struct only; Unity's safety handle, with
        /// checks on, also rejects later use through any other copy.
        /// </summary>
        public void Dispose()
        {
            if (m_Buffer == null) throw new ObjectDisposedException("The NativeArray is already disposed.");
            if (m_AllocatorLabel > Allocator.None) UnsafeUtility.Free(m_Buffer, m_AllocatorLabel);
            m_Buffer = null; m_Length = 0;
        }
        /// <summary>
        /// Disposes at once after the no-op Complete and returns a default handle, where Unity
        /// schedules the free as a job that runs after dependsOn.
        /// </summary>
        public JobHandle Dispose(JobHandle dependsOn) { dependsOn.Complete(); Dispose(); return default; }

        public void CopyFrom(T[] array) { if (array.Length != m_Length) throw new ArgumentException("Lengths differ"); for (int i = 0; i < m_Length; i++) this[i] = array[i]; }
        public void CopyFrom(NativeArray<T> array) { if (array.Length != m_Length) throw new ArgumentException("Lengths differ"); UnsafeUtility.MemCpy(m_Buffer, array.m_Buffer, (long)m_Length * UnsafeUtility.SizeOf<T>()); }
        /// <summary>
        /// No length check here, unlike Unity, which with checks on throws when lengths differ; a
        /// longer array keeps its extra elements and a shorter one throws IndexOutOfRangeException.
        /// </summary>
        public void CopyTo(T[] array) { for (int i = 0; i < m_Length; i++) array[i] = this[i]; }
        public void CopyTo(NativeArray<T> array) => array.CopyFrom(this);
        public T[] ToArray() { var a = new T[m_Length]; CopyTo(a); return a; }
        public static void Copy(NativeArray<T> src, NativeArray<T> dst, int length) => UnsafeUtility.MemCpy(dst.m_Buffer, src.m_Buffer, (long)length * UnsafeUtility.SizeOf<T>());

        public NativeArray<T> GetSubArray(int start, int length)
        {
            if (start < 0 || length < 0 || start + length > m_Length) throw new ArgumentOutOfRangeException(nameof(start));
            return new NativeArray<T> { m_Buffer = (byte*)m_Buffer + (long)start * UnsafeUtility.SizeOf<T>(), m_Length = length, m_AllocatorLabel = Allocator.None };
        }
        /// <summary>
        /// Unity throws here unless T and U are the same size; this stub only needs the byte count
        /// to divide evenly, so six floats become two float3 values.
        /// </summary>
        public NativeArray<U> Reinterpret<U>() where U : struct => Reinterpret<U>(UnsafeUtility.SizeOf<T>());
        public NativeArray<U> Reinterpret<U>(int expectedTypeSize) where U : struct
        {
            long bytes = (long)m_Length * expectedTypeSize; int us = UnsafeUtility.SizeOf<U>();
            if (bytes % us != 0) throw new InvalidOperationException("Types of different sizes");
            return new NativeArray<U> { m_Buffer = m_Buffer, m_Length = (int)(bytes / us), m_AllocatorLabel = Allocator.None };
        }

        public IEnumerator<T> GetEnumerator() { for (int i = 0; i < m_Length; i++) yield return this[i]; }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public bool Equals(NativeArray<T> o) => m_Buffer == o.m_Buffer && m_Length == o.m_Length;
        public override bool Equals(object o) => o is NativeArray<T> a && Equals(a);
        public override int GetHashCode() => ((IntPtr)m_Buffer).GetHashCode() * 397 ^ m_Length;
        public static bool operator ==(NativeArray<T> a, NativeArray<T> b) => a.Equals(b);
        public static bool operator !=(NativeArray<T> a, NativeArray<T> b) => !a.Equals(b);
    }

    public unsafe struct NativeSlice<T> : IEnumerable<T> where T : struct
    {
        internal byte* m_Buffer;
        internal int m_Stride, m_Length;
        public NativeSlice(NativeArray<T> array) : this(array, 0, array.Length) { }
        public NativeSlice(NativeArray<T> array, int start) : this(array, start, array.Length - start) { }
        public NativeSlice(NativeArray<T> array, int start, int length)
        {
            if (start < 0 || length < 0 || start + length > array.Length) throw new ArgumentOutOfRangeException(nameof(start));
            m_Stride = UnsafeUtility.SizeOf<T>(); m_Buffer = (byte*)array.m_Buffer + (long)start * m_Stride; m_Length = length;
        }
        public static implicit operator NativeSlice<T>(NativeArray<T> a) => new NativeSlice<T>(a);
        public int Length => m_Length;
        public int Stride => m_Stride;
        public T this[int index]
        {
            get { if ((uint)index >= (uint)m_Length) throw new IndexOutOfRangeException(); return Unsafe.AsRef<T>(m_Buffer + (long)index * m_Stride); }
            set { if ((uint)index >= (uint)m_Length) throw new IndexOutOfRangeException(); Unsafe.AsRef<T>(m_Buffer + (long)index * m_Stride) = value; }
        }
        public T[] ToArray() { var a = new T[m_Length]; for (int i = 0; i < m_Length; i++) a[i] = this[i]; return a; }
        public void CopyTo(T[] array) { for (int i = 0; i < m_Length; i++) array[i] = this[i]; }
        public IEnumerator<T> GetEnumerator() { for (int i = 0; i < m_Length; i++) yield return this[i]; }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
