/*
 * Holds per-level loop settings and exposes the most recently enabled instance through the static
 * Loop property, falling back to defaults when there is none. ExecuteAlways makes OnEnable run in
 * the editor too, so Loop reflects the open scene outside play mode. The static helper expands a
 * SelectedLoopOptions flag set into a native sequence of single SelectedLoop values.
 */
using Repeat.Core.Utility;
using Unity.Collections;
using UnityEngine;

[ExecuteAlways]
public class LevelSettings : MonoBehaviour
{
    public static NativeSlice<SelectedLoop> SelectedLoopOptionsToSelectedLoopArray(SelectedLoopOptions options, Allocator allocator = Allocator.Temp)
    {
        // The set bits are counted to size the array. For LeftRight | ForwardBack the count is 2,
        // and because the array is filled in the fixed order LeftRight, UpDown, ForwardBack, the
        // result is [LeftRight, ForwardBack].
        int directionCount = Common.PopulationCount((uint)options);
        var directions = new NativeArray<SelectedLoop>(directionCount, allocator, NativeArrayOptions.UninitializedMemory);

        int index = 0;
        if (options.HasFlag(SelectedLoopOptions.LeftRight))
        {
            directions[index++] = SelectedLoop.LeftRight;
        }

        if (options.HasFlag(SelectedLoopOptions.UpDown))
        {
            directions[index++] = SelectedLoop.UpDown;
        }

        if (options.HasFlag(SelectedLoopOptions.ForwardBack))
        {
            directions[index++] = SelectedLoop.ForwardBack;
        }

        // The slice covers only the entries written, so any set bits beyond the three known flags
        // leave unwritten slots outside it.
        return new NativeSlice<SelectedLoop>(directions, 0, index);
    }

    [System.Serializable]
    public struct LoopSettings
    {
        public SelectedLoop onStartLoopState;
        public SelectedLoopOptions enabledDirections;
        public SelectedLoopOptions enabledSeamDirections;

        public static LoopSettings Defaults()
        {
            return new LoopSettings
            {
                onStartLoopState = SelectedLoop.None,
                enabledDirections = SelectedLoopOptions.All,
                enabledSeamDirections = SelectedLoopOptions.All,
            };
        }
    }
    public LoopSettings loop = LoopSettings.Defaults();

    public static LoopSettings Loop => Current == null ? LoopSettings.Defaults() : Current.loop;

    private static LevelSettings Current { get; set; }

    private void OnEnable()
    {
        // The last instance enabled wins; disabling an instance does not clear Current.
        Current = this;
    }
}
