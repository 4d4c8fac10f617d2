// Stand-in for the Lottie binding (namespace Com.Airbnb.Lottie): the view that plays an After Effects animation
// from an asset. The stand-in draws no frames: PlayAnimation runs the view's animator (start, then end) on the
// next turn of the main looper, so listeners added right after PlayAnimation still hear both.
using System;
using Android.Animation;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Com.Airbnb.Lottie
{
    public class LottieAnimationView : ImageView
    {
        readonly ValueAnimator animator = ValueAnimator.OfFloat(0f, 1f);
        string animationName;

        public LottieAnimationView(Context context) : base(context)
        {
        }

        public LottieAnimationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public LottieAnimationView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>Scale applied to the composition's size.</summary>
        public float Scale { get; set; } = 1f;

        /// <summary>Takes the animation from a JSON file in the app's assets.</summary>
        public void SetAnimation(string assetName)
        {
            animationName = assetName;
        }

        public void PlayAnimation()
        {
            new Handler(Looper.MainLooper).Post(() => animator.Start());
        }

        public void AddAnimatorListener(Animator.IAnimatorListener listener)
        {
            animator.AddListener(listener);
        }
    }
}
