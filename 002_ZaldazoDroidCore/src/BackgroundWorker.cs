/*
 * Defers an action either onto the .NET thread pool or, after delay milliseconds, onto a Handler
 * bound to Android's main looper, so it then runs on the UI thread.
 */
using System;
using System.Threading;

namespace Zaldazo.Droid.Core
{
    public static class BackgroundWorker
    {

        public static void InvokeInBackground(Action action, int delay = 0)
        {
            ThreadPool.QueueUserWorkItem(a =>
            {
                action();
            });
        }

        public static void InvokeInBackgroundRunnable(Action action, int delay = 0)
        {
            new Android.OS.Handler(Android.OS.Looper.MainLooper).PostDelayed(action, delay);
        }

    }
}
