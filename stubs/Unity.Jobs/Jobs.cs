// Stand-in for Unity.Jobs: jobs run their Execute at once, in order, when scheduled; handles are always complete.
using Unity.Collections;

namespace Unity.Jobs
{
    public interface IJob { void Execute(); }
    public interface IJobParallelFor { void Execute(int index); }
    public interface IJobFor { void Execute(int index); }

    public struct JobHandle
    {
        public bool IsCompleted => true;
        public void Complete() { }
        public static JobHandle CombineDependencies(JobHandle a, JobHandle b) => default;
        public static JobHandle CombineDependencies(JobHandle a, JobHandle b, JobHandle c) => default;
        public static JobHandle CombineDependencies(NativeArray<JobHandle> jobs) => default;
    }

    public static class IJobExtensions
    {
        public static JobHandle Schedule<T>(this T jobData, JobHandle dependsOn = default) where T : struct, IJob { jobData.Execute(); return default; }
        public static void Run<T>(this T jobData) where T : struct, IJob => jobData.Execute();
    }

    public static class IJobParallelForExtensions
    {
        /// <summary>
        /// innerloopBatchCount is ignored and indices run in ascending order on one thread, whereas
        /// Unity splits them into batches across workers in no fixed order.
        /// </summary>
        public static JobHandle Schedule<T>(this T jobData, int arrayLength, int innerloopBatchCount, JobHandle dependsOn = default) where T : struct, IJobParallelFor
        { for (int i = 0; i < arrayLength; i++) jobData.Execute(i); return default; }
        public static void Run<T>(this T jobData, int arrayLength) where T : struct, IJobParallelFor { for (int i = 0; i < arrayLength; i++) jobData.Execute(i); }
    }

    public static class IJobForExtensions
    {
        public static JobHandle Schedule<T>(this T jobData, int arrayLength, JobHandle dependency) where T : struct, IJobFor
        { for (int i = 0; i < arrayLength; i++) jobData.Execute(i); return default; }
        public static JobHandle ScheduleParallel<T>(this T jobData, int arrayLength, int innerloopBatchCount, JobHandle dependency) where T : struct, IJobFor
            => Schedule(jobData, arrayLength, dependency);
        public static void Run<T>(this T jobData, int arrayLength) where T : struct, IJobFor { for (int i = 0; i < arrayLength; i++) jobData.Execute(i); }
    }
}
