/*
 * Returns a reference to an array element, so callers can write in place without copying the
 * struct.
 */
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;

namespace Repeat.Core.Utility
{
    public static unsafe class NativeArrayExtensions
    {
        public static ref T GetRef<T> (this NativeArray<T> array, int index) where T : struct {
            return ref UnsafeUtility.ArrayElementAsRef<T>(array.GetUnsafePtr(), index);
        }
    }
}
