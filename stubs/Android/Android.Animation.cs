// Stand-in for Android: Android.Animation (Animator, ValueAnimator, ObjectAnimator, AnimatorSet),
// Android.Transitions and AndroidX.Transitions, with only the members the project calls. Animations take no time here: Start sets
// the end value at once and then reports start and end to the listeners.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;
using Android.Views;

namespace Android.Animation
{
    [Register("android/animation/TimeInterpolator", "", "Android.Animation.ITimeInterpolatorInvoker")]
    public interface ITimeInterpolator : IJavaObject, IDisposable
    {
        float GetInterpolation(float input);
    }

    [Register("android/animation/Animator", DoNotGenerateAcw = true)]
    public abstract class Animator : Java.Lang.Object
    {
        readonly List<IAnimatorListener> _listeners = new List<IAnimatorListener>();

        protected Animator()
        {
        }

        protected Animator(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract long Duration { get; }
        public abstract long StartDelay { get; set; }
        public abstract bool IsRunning { get; }
        public virtual bool IsStarted => IsRunning;
        public virtual ITimeInterpolator Interpolator { get; private set; }
        public virtual IList<IAnimatorListener> Listeners => _listeners;

        public abstract Animator SetDuration(long duration);

        public virtual void SetInterpolator(ITimeInterpolator value) => Interpolator = value;

        public virtual void SetTarget(Java.Lang.Object target)
        {
        }

        public virtual void AddListener(IAnimatorListener listener)
        {
            if (listener != null)
                _listeners.Add(listener);
        }

        public event EventHandler AnimationStart;
        public event EventHandler AnimationEnd;
        public event EventHandler AnimationCancel;
        public event EventHandler AnimationRepeat;

        public virtual void Start()
        {
            foreach (var l in _listeners.ToArray())
                l.OnAnimationStart(this);
            AnimationStart?.Invoke(this, EventArgs.Empty);
            RunToEnd();
            foreach (var l in _listeners.ToArray())
                l.OnAnimationEnd(this);
            AnimationEnd?.Invoke(this, EventArgs.Empty);
        }

        internal virtual void RunToEnd()
        {
        }

        public virtual void Cancel()
        {
            foreach (var l in _listeners.ToArray())
                l.OnAnimationCancel(this);
            AnimationCancel?.Invoke(this, EventArgs.Empty);
        }

        public virtual void End()
        {
        }

        public virtual void Pause()
        {
        }

        public virtual void Resume()
        {
        }

        public virtual Animator Clone() => (Animator)MemberwiseClone();

        [Register("android/animation/Animator$AnimatorListener", "", "Android.Animation.Animator/IAnimatorListenerInvoker")]
        public interface IAnimatorListener : IJavaObject, IDisposable
        {
            void OnAnimationCancel(Animator animation);
            void OnAnimationEnd(Animator animation);
            void OnAnimationRepeat(Animator animation);
            void OnAnimationStart(Animator animation);
        }
    }

    // The animated value jumps to its last value on Start; update listeners see that value once.
    [Register("android/animation/ValueAnimator", DoNotGenerateAcw = true)]
    public class ValueAnimator : Animator
    {
        public const int Infinite = -1;

        readonly List<IAnimatorUpdateListener> _updateListeners = new List<IAnimatorUpdateListener>();
        long _duration = 300;
        bool _running;
        internal Java.Lang.Object LastValue;

        public ValueAnimator()
        {
        }

        protected ValueAnimator(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override long Duration => _duration;
        public override long StartDelay { get; set; }
        public override bool IsRunning => _running;
        public virtual int RepeatCount { get; set; }
        public virtual ValueAnimatorRepeatMode RepeatMode { get; set; } = ValueAnimatorRepeatMode.Restart;
        public virtual Java.Lang.Object AnimatedValue => LastValue;
        public virtual float AnimatedFraction { get; private set; }

        public override Animator SetDuration(long duration)
        {
            _duration = duration;
            return this;
        }

        public static ValueAnimator OfInt(params int[] values)
        {
            var animator = new ValueAnimator();
            animator.SetIntValues(values);
            return animator;
        }

        public static ValueAnimator OfFloat(params float[] values)
        {
            var animator = new ValueAnimator();
            animator.SetFloatValues(values);
            return animator;
        }

        public virtual void SetIntValues(params int[] values)
        {
            LastValue = values != null && values.Length > 0 ? new Java.Lang.Integer(values[values.Length - 1]) : null;
        }

        public virtual void SetFloatValues(params float[] values)
        {
            LastValue = values != null && values.Length > 0 ? new Java.Lang.Float(values[values.Length - 1]) : null;
        }

        public event EventHandler<AnimatorUpdateEventArgs> Update;

        /// <summary>
        /// RepeatCount and RepeatMode are never read in this stub, so a repeating or infinite
        /// animation still ends after one update. Android repeats such an animation.
        /// </summary>
        internal override void RunToEnd()
        {
            _running = true;
            AnimatedFraction = 1f;
            ApplyValue();
            foreach (var l in _updateListeners.ToArray())
                l.OnAnimationUpdate(this);
            Update?.Invoke(this, new AnimatorUpdateEventArgs(this));
            _running = false;
        }

        internal virtual void ApplyValue()
        {
        }

        /// <summary>
        /// Here every listener gets OnAnimationCancel even if the animation never started, and none
        /// gets OnAnimationEnd. Android notifies listeners only for a started animation, and it
        /// then ends it as well.
        /// </summary>
        public override void Cancel()
        {
            _running = false;
            base.Cancel();
        }

        [Register("android/animation/ValueAnimator$AnimatorUpdateListener", "", "Android.Animation.ValueAnimator/IAnimatorUpdateListenerInvoker")]
        public interface IAnimatorUpdateListener : IJavaObject, IDisposable
        {
            void OnAnimationUpdate(ValueAnimator animation);
        }

        public class AnimatorUpdateEventArgs : EventArgs
        {
            public AnimatorUpdateEventArgs(ValueAnimator animation)
            {
                Animation = animation;
            }

            public ValueAnimator Animation { get; }
        }
    }

    public enum ValueAnimatorRepeatMode
    {
        Restart = 1,
        Reverse = 2,
    }

    // Sets the named property of the target (for example "progress" or "alpha") to the last value.
    [Register("android/animation/ObjectAnimator", DoNotGenerateAcw = true)]
    public sealed class ObjectAnimator : ValueAnimator
    {
        Java.Lang.Object _target;

        public ObjectAnimator()
        {
        }

        public string PropertyName { get; set; }

        public Java.Lang.Object Target
        {
            get => _target;
            set => _target = value;
        }

        public override void SetTarget(Java.Lang.Object target) => _target = target;

        public static ObjectAnimator OfInt(Java.Lang.Object target, string propertyName, params int[] values)
        {
            var animator = new ObjectAnimator { Target = target, PropertyName = propertyName };
            animator.SetIntValues(values);
            return animator;
        }

        public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values)
        {
            var animator = new ObjectAnimator { Target = target, PropertyName = propertyName };
            animator.SetFloatValues(values);
            return animator;
        }

        public new ObjectAnimator SetDuration(long duration)
        {
            base.SetDuration(duration);
            return this;
        }

        /// <summary>
        /// Writes a public managed property found by name through reflection, ignoring case;
        /// Android calls the target's Java setter instead. A missing or read-only property, or a
        /// value that is neither Integer nor Float, is skipped without error.
        /// </summary>
        internal override void ApplyValue()
        {
            if (_target == null || string.IsNullOrEmpty(PropertyName) || LastValue == null)
                return;
            var property = _target.GetType().GetProperty(PropertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null || !property.CanWrite)
                return;
            object value = LastValue is Java.Lang.Integer i ? i.IntValue() : LastValue is Java.Lang.Float f ? (object)f.FloatValue() : null;
            if (value == null)
                return;
            property.SetValue(_target, Convert.ChangeType(value, property.PropertyType));
        }
    }
}

namespace Android.Transitions
{
    [Register("android/transition/Transition", DoNotGenerateAcw = true)]
    public abstract class Transition : Java.Lang.Object
    {
        protected Transition()
        {
        }

        protected Transition(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual long Duration { get; private set; } = -1;

        public virtual Transition SetDuration(long duration)
        {
            Duration = duration;
            return this;
        }

        /// <summary>
        /// Both AddTarget overloads ignore their argument in this stub, while Android's Transition
        /// records the target and limits itself to it.
        /// </summary>
        public virtual Transition AddTarget(View target) => this;

        public virtual Transition AddTarget(int targetId) => this;
    }

    [Register("android/transition/Visibility", DoNotGenerateAcw = true)]
    public abstract class Visibility : Transition
    {
    }

    [Register("android/transition/Fade", DoNotGenerateAcw = true)]
    public class Fade : Visibility
    {
        public const int In = 1;
        public const int Out = 2;

        public Fade()
        {
        }

        /// <summary>
        /// The fading mode is ignored here; Android fades only in or only out when given In or Out.
        /// </summary>
        public Fade(int fadingMode)
        {
        }
    }

    [Register("android/transition/Slide", DoNotGenerateAcw = true)]
    public class Slide : Visibility
    {
        public Slide()
        {
        }

        /// <summary>
        /// The slide edge is ignored here; Android slides from the given edge.
        /// </summary>
        public Slide(GravityFlags slideEdge)
        {
        }
    }

    // Changes made after this call simply take effect; no transition runs.
    [Register("android/transition/TransitionManager", DoNotGenerateAcw = true)]
    public class TransitionManager : Java.Lang.Object
    {
        public static void BeginDelayedTransition(ViewGroup sceneRoot)
        {
        }

        public static void BeginDelayedTransition(ViewGroup sceneRoot, Transition transition)
        {
        }
    }
}

namespace AndroidX.Transitions
{
    [Register("androidx/transition/Transition", DoNotGenerateAcw = true)]
    public abstract class Transition : Java.Lang.Object
    {
        protected Transition()
        {
        }

        protected Transition(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual long Duration { get; private set; } = -1;

        public virtual Transition SetDuration(long duration)
        {
            Duration = duration;
            return this;
        }

        public virtual Transition AddTarget(View target) => this;

        public virtual Transition AddTarget(int targetId) => this;
    }

    [Register("androidx/transition/Visibility", DoNotGenerateAcw = true)]
    public abstract class Visibility : Transition
    {
    }

    [Register("androidx/transition/Fade", DoNotGenerateAcw = true)]
    public class Fade : Visibility
    {
        public const int In = 1;
        public const int Out = 2;

        public Fade()
        {
        }

        public Fade(int fadingMode)
        {
        }
    }

    // Changes made after this call simply take effect; no transition runs.
    [Register("androidx/transition/TransitionManager", DoNotGenerateAcw = true)]
    public class TransitionManager : Java.Lang.Object
    {
        public static void BeginDelayedTransition(ViewGroup sceneRoot)
        {
        }

        public static void BeginDelayedTransition(ViewGroup sceneRoot, Transition transition)
        {
        }
    }
}
