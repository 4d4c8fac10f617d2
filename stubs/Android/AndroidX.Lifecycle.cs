// Stand-in for Android: AndroidX.Lifecycle (Lifecycle, Lifecycle.State, ILifecycleOwner, ProcessLifecycleOwner).
// Activities and fragments report their state through it; the process is started/resumed while any activity is.
using System;
using Android.Runtime;
using System.Threading;

namespace AndroidX.Lifecycle
{
    /// <summary>
    /// States are computed on demand from callbacks, and the process state comes from counts of
    /// started and resumed activities.
    /// </summary>
    public interface ILifecycleOwner : IJavaObject, IDisposable
    {
        Lifecycle Lifecycle { get; }
    }

    /// <summary>
    /// Only CurrentState exists; AndroidX also offers observers.
    /// </summary>
    public abstract class Lifecycle : Java.Lang.Object
    {
        public abstract State CurrentState { get; }

        public sealed class State : Java.Lang.Object
        {
            private readonly int ordinal;
            private readonly string name;
            private State(int ordinal, string name) { this.ordinal = ordinal; this.name = name; }

            public static readonly State Destroyed = new State(0, "DESTROYED");
            public static readonly State Initialized = new State(1, "INITIALIZED");
            public static readonly State Created = new State(2, "CREATED");
            public static readonly State Started = new State(3, "STARTED");
            public static readonly State Resumed = new State(4, "RESUMED");

            public bool IsAtLeast(State state) => ordinal >= state.ordinal;
            public override string ToString() => name;
        }
    }

    /// <summary>A lifecycle whose state is read from its owner.</summary>
    internal sealed class LifecycleFromState : Lifecycle
    {
        private readonly Func<State> state;
        internal LifecycleFromState(Func<State> state) { this.state = state; }
        public override State CurrentState => state();
    }

    public sealed class ProcessLifecycleOwner : Java.Lang.Object, ILifecycleOwner
    {
        private static readonly ProcessLifecycleOwner instance = new ProcessLifecycleOwner();
        private static int started, resumed;

        /// <summary>
        /// AndroidX delays the process's pause and stop after the last activity goes; here they
        /// change at once.
        /// </summary>
        private ProcessLifecycleOwner() { Lifecycle = new LifecycleFromState(() => resumed > 0 ? Lifecycle.State.Resumed : started > 0 ? Lifecycle.State.Started : Lifecycle.State.Created); }

        public static ILifecycleOwner Get() => instance;

        public Lifecycle Lifecycle { get; }

        /// <summary>Stand-in only: the process ended, its activities gone without callbacks (a later start counts afresh).</summary>
        public static void ProcessEnded() { started = 0; resumed = 0; }

        internal static void ActivityStarted() => Interlocked.Increment(ref started);
        internal static void ActivityStopped() => Interlocked.Decrement(ref started);
        internal static void ActivityResumed() => Interlocked.Increment(ref resumed);
        internal static void ActivityPaused() => Interlocked.Decrement(ref resumed);
    }
}
