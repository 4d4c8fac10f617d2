// Stand-in for the Play Core binding (namespace Com.Google.Android.Play.Core.Tasks): the result of an
// asynchronous Play Core call and its completion listener. A listener added to a completed task is called at
// once.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Play.Core.Tasks
{
    public interface ITask : IJavaObject, IJavaPeerable
    {
        bool IsComplete { get; }

        bool IsSuccessful { get; }

        ITask AddOnCompleteListener(IOnCompleteListener listener);
    }

    public interface IOnCompleteListener : IJavaObject, IJavaPeerable
    {
        void OnComplete(Task p0);
    }

    public abstract class Task : Java.Lang.Object, ITask
    {
        public abstract bool IsComplete { get; }

        public abstract bool IsSuccessful { get; }

        public abstract Java.Lang.Object Result { get; }

        public abstract Java.Lang.Exception Exception { get; }

        /// <summary>The result; a failure whose exception is of exceptionType is thrown.</summary>
        public abstract Java.Lang.Object GetResult(Java.Lang.Class exceptionType);

        public abstract ITask AddOnCompleteListener(IOnCompleteListener listener);
    }

    /// <summary>A task that has finished, with a result or with an exception.</summary>
    sealed class CompletedTask : Task
    {
        readonly Java.Lang.Object result;
        readonly Java.Lang.Exception exception;

        internal CompletedTask(Java.Lang.Object result, Java.Lang.Exception exception = null)
        {
            this.result = result;
            this.exception = exception;
        }

        public override bool IsComplete => true;

        public override bool IsSuccessful => exception == null;

        public override Java.Lang.Object Result
        {
            get
            {
                if (exception != null)
                    throw new InvalidOperationException("Task failed", exception);
                return result;
            }
        }

        public override Java.Lang.Exception Exception => exception;

        public override Java.Lang.Object GetResult(Java.Lang.Class exceptionType)
        {
            if (exception != null)
                throw exception;
            return result;
        }

        public override ITask AddOnCompleteListener(IOnCompleteListener listener)
        {
            listener?.OnComplete(this);
            return this;
        }
    }

    static class TaskFactory
    {
        internal static Task FromResult(Java.Lang.Object result) => new CompletedTask(result);
    }
}
