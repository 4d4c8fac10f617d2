// Stand-in for Android: AndroidX.Work (WorkManager, Worker, Data, OneTimeWorkRequest). Enqueued work runs on a
// .NET thread-pool thread, as WorkManager runs it in the background; work cancelled by tag before it starts is skipped.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;

namespace AndroidX.Work
{
    public sealed class Data : Java.Lang.Object
    {
        private readonly Dictionary<string, object> values;

        private Data(Dictionary<string, object> values) { this.values = values; }

        public static readonly Data Empty = new Data(new Dictionary<string, object>());

        public string GetString(string key) => values.TryGetValue(key, out var v) ? v as string : null;
        public int GetInt(string key, int defaultValue) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public bool GetBoolean(string key, bool defaultValue) => values.TryGetValue(key, out var v) && v is bool b ? b : defaultValue;

        public sealed class Builder : Java.Lang.Object
        {
            private readonly Dictionary<string, object> values = new Dictionary<string, object>();
            public Builder() { }
            public Builder PutString(string key, string value) { values[key] = value; return this; }
            public Builder PutInt(string key, int value) { values[key] = value; return this; }
            public Builder PutBoolean(string key, bool value) { values[key] = value; return this; }
            /// <summary>
            /// Build has no size check here, whereas AndroidX's Data.Builder.build throws
            /// IllegalStateException when the serialized Data exceeds 10240 bytes.
            /// </summary>
            public Data Build() => new Data(new Dictionary<string, object>(values));
        }
    }

    public sealed class WorkerParameters : Java.Lang.Object
    {
        internal WorkerParameters(Guid id, Data inputData, ICollection<string> tags) { Id = id; InputData = inputData; Tags = tags; }
        public Guid Id { get; }
        public Data InputData { get; }
        public ICollection<string> Tags { get; }
    }

    public abstract class ListenableWorker : Java.Lang.Object
    {
        private readonly WorkerParameters parameters;

        protected ListenableWorker(Context appContext, WorkerParameters workerParams) { ApplicationContext = appContext; parameters = workerParams; }

        public Context ApplicationContext { get; }
        public Data InputData => parameters.InputData;
        public bool IsStopped { get; internal set; }

        public virtual void OnStopped() { }

        public abstract class Result : Java.Lang.Object
        {
            internal Result(Data outputData) { OutputData = outputData; }
            public Data OutputData { get; }

            public static Result InvokeSuccess() => new Success(Data.Empty);
            public static Result InvokeFailure() => new Failure(Data.Empty);

            public sealed class Success : Result { public Success(Data outputData) : base(outputData) { } }
            public sealed class Failure : Result { public Failure(Data outputData) : base(outputData) { } }
        }
    }

    public abstract class Worker : ListenableWorker
    {
        protected Worker(Context context, WorkerParameters workerParams) : base(context, workerParams) { }

        public abstract Result DoWork();
    }

    public abstract class WorkRequest : Java.Lang.Object
    {
        internal WorkRequest(Type workerType, Data inputData, HashSet<string> tags)
        {
            WorkerType = workerType; InputData = inputData; Tags = tags;
        }

        public Guid Id { get; } = Guid.NewGuid();
        internal Type WorkerType { get; }
        internal Data InputData { get; }
        internal HashSet<string> Tags { get; }
    }

    public sealed class OneTimeWorkRequest : WorkRequest
    {
        private OneTimeWorkRequest(Type t, Data d, HashSet<string> tags) : base(t, d, tags) { }

        public sealed class Builder : Java.Lang.Object
        {
            private readonly Type workerType;
            private Data inputData = Data.Empty;
            private readonly HashSet<string> tags = new HashSet<string>();

            /// <summary>
            /// Tags the request with the .NET type's full name, whereas AndroidX tags it with the
            /// Java worker class name.
            /// </summary>
            public Builder(Type workerClass) { workerType = workerClass; tags.Add(workerClass.FullName); }
            public Builder(Java.Lang.Class workerClass) : this(Android.Content.ManagedTypes.ForClass(workerClass) ?? throw new Java.Lang.IllegalArgumentException("Unknown worker class " + workerClass)) { }

            public Builder SetInputData(Data inputData) { this.inputData = inputData; return this; }
            public OneTimeWorkRequest Build() => new OneTimeWorkRequest(workerType, inputData, new HashSet<string>(tags));
        }
    }

    /// <summary>
    /// Has no members here, whereas AndroidX's Operation exposes the work's state and a result
    /// future.
    /// </summary>
    public interface IOperation
    {
    }

    /// <summary>Runs enqueued workers in the background and keeps the running ones so they can be cancelled by tag.</summary>
    public sealed class WorkManager : Java.Lang.Object
    {
        private static WorkManager instance;
        private readonly Context context;
        private readonly List<(WorkRequest request, ListenableWorker worker)> work = new List<(WorkRequest, ListenableWorker)>();

        private WorkManager(Context context) { this.context = context; }

        public static WorkManager GetInstance(Context context) => instance ??= new WorkManager(context.ApplicationContext ?? context);

        private sealed class Operation : Java.Lang.Object, IOperation { }

        public IOperation Enqueue(WorkRequest request)
        {
            var parameters = new WorkerParameters(request.Id, request.InputData, request.Tags);
            var worker = (ListenableWorker)Activator.CreateInstance(request.WorkerType, context, parameters);
            lock (work) work.Add((request, worker));
            Task.Run(() =>
            {
                try
                {
                    // The Result that DoWork returns is discarded, and nothing is persisted or
                    // retried, whereas WorkManager records each result and state and can
                    // reschedule work.
                    if (!worker.IsStopped && worker is Worker w) w.DoWork();
                }
                finally
                {
                    lock (work) work.RemoveAll(e => e.worker == worker);
                }
            });
            return new Operation();
        }

        public IOperation CancelAllWorkByTag(string tag)
        {
            List<ListenableWorker> cancelled;
            lock (work) cancelled = work.Where(e => e.request.Tags.Contains(tag)).Select(e => e.worker).ToList();
            foreach (var w in cancelled)
            {
                if (w.IsStopped) continue;
                w.IsStopped = true;
                w.OnStopped();
            }
            return new Operation();
        }
    }
}
