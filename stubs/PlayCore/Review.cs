// Stand-in for the Play Core binding (namespaces Com.Google.Android.Play.Core.Review and .Review.Testing): the
// in-app review flow. There is no Play Store here, so the flow behaves as the Store does when it decides not to
// show the dialog: requesting the flow succeeds with a ReviewInfo and launching it completes at once.
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Com.Google.Android.Play.Core.Tasks;
using Java.Interop;

namespace Com.Google.Android.Play.Core.Review
{
    public interface IReviewManager : IJavaObject, IJavaPeerable
    {
        ITask RequestReviewFlow();

        ITask LaunchReviewFlow(Activity activity, ReviewInfo reviewInfo);
    }

    public class ReviewInfo : Java.Lang.Object
    {
        internal ReviewInfo()
        {
        }
    }

    public static class ReviewManagerFactory
    {
        public static IReviewManager Create(Context context)
        {
            return new ReviewManager(context);
        }
    }

    sealed class ReviewManager : Java.Lang.Object, IReviewManager
    {
        readonly Context context;

        internal ReviewManager(Context context)
        {
            this.context = context ?? throw new ArgumentNullException(nameof(context));
        }

        public ITask RequestReviewFlow()
        {
            return TaskFactory.FromResult(new ReviewInfo());
        }

        public ITask LaunchReviewFlow(Activity activity, ReviewInfo reviewInfo)
        {
            if (activity == null || reviewInfo == null)
                throw new ArgumentException("activity and reviewInfo must not be null");
            return TaskFactory.FromResult(null);
        }
    }
}

namespace Com.Google.Android.Play.Core.Review.Testing
{
    /// <summary>The review manager for tests: it answers like the real one without the Play Store.</summary>
    public class FakeReviewManager : Java.Lang.Object, IReviewManager
    {
        readonly IReviewManager manager;

        public FakeReviewManager(Context context)
        {
            manager = ReviewManagerFactory.Create(context);
        }

        public ITask RequestReviewFlow() => manager.RequestReviewFlow();

        public ITask LaunchReviewFlow(Activity activity, ReviewInfo reviewInfo) => manager.LaunchReviewFlow(activity, reviewInfo);
    }
}
