// The main thread's SynchronizationContext, as Xamarin.Android installs on the UI thread: awaits resume and
// posted callbacks run on the main looper. Counts running async void methods so the launcher knows when the app
// is still busy after a step.
using System.Threading;
using Android.OS;

namespace Zaldazo.Launcher
{
    sealed class LooperContext : SynchronizationContext
    {
        int operations;
        readonly Handler handler = new Handler(Looper.MainLooper);

        public int Operations => Volatile.Read(ref operations);

        public override void Post(SendOrPostCallback d, object state) => handler.Post(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Looper.MainLooper.IsCurrentThread) { d(state); return; }
            using var done = new ManualResetEventSlim();
            handler.Post(() => { try { d(state); } finally { done.Set(); } });
            done.Wait();
        }

        public override void OperationStarted() => Interlocked.Increment(ref operations);
        public override void OperationCompleted() => Interlocked.Decrement(ref operations);
        public override SynchronizationContext CreateCopy() => this;
    }
}
