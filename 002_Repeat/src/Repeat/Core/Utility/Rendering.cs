using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using UnityEngine;
using UnityEngine.Rendering;

namespace Repeat.Core.Utility
{
    public static unsafe class Rendering
    {
        public static T* OffsetByBytes<T> (void* pointer, long bytes) where T : unmanaged {
            return (T*)((byte*)pointer + bytes);
        }

        /// <summary>
        /// A property with one value per instance, starting at offset in the batch's buffer.
        /// </summary>
        public static MetadataValue CreateMetadata (string property, uint offset) {
            return new MetadataValue { NameID = Shader.PropertyToID(property), Value = 0x80000000 | offset };
        }

        /// <summary>
        /// A property with one value for the whole batch, at offset in the batch's buffer.
        /// </summary>
        public static MetadataValue CreateMetadataSingle (string property, uint offset) {
            return new MetadataValue { NameID = Shader.PropertyToID(property), Value = offset };
        }

        public static Material LoadMaterialWithHideAndDontSave (string shader) {
            return new Material(Shader.Find(shader)) { hideFlags = HideFlags.HideAndDontSave };
        }

        public static void MemoryToGrahicsBuffer (byte* memory, int size, GraphicsBuffer buffer) {
            buffer.SetData(NativeArrayUnsafeUtility.ConvertExistingDataToNativeArray<byte>(memory, size, Allocator.None));
        }
    }
}
