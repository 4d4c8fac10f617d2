/*
 * A RelativeLayout that, after every layout pass, estimates the soft keyboard height and reports
 * it to its delegate, if one is set.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;

namespace LorviRel
{
	public interface ISizeNotifierRelativeLayoutDelegate
	{
		void OnSizeChanged(int keyboardHeight);
	}

	public abstract class SizeNotifierRelativeLayoutDelegate : ISizeNotifierRelativeLayoutDelegate
	{
		public abstract void OnSizeChanged(int keyboardHeight);
	}

	public class SizeNotifierRelativeLayout : RelativeLayout
	{
		Rect rect = new Rect();
		public ISizeNotifierRelativeLayoutDelegate Delegate;

		public SizeNotifierRelativeLayout(Context context)
			: base(context)
		{
		}

		public SizeNotifierRelativeLayout(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
		}

		public SizeNotifierRelativeLayout(Context context, IAttributeSet attrs, int defStyle)
			: base(context, attrs, defStyle)
		{
		}

		protected override void OnLayout(bool changed, int l, int t, int r, int b)
		{
			base.OnLayout(changed, l, t, r, b);
			if (Delegate != null)
			{
				var rootView = RootView;
				// Root view height minus the status bar and the view inset gives the height
				// available when no keyboard is shown.
				int usableViewHeight = rootView.Height - AndroidUtilities.statusBarHeight - AndroidUtilities.GetViewInset(rootView);

				GetWindowVisibleDisplayFrame(rect);
				// The visible frame shrinks as the keyboard opens; for example, 1800 usable minus
				// a 1000-pixel frame reports 800, and a full frame reports 0.
				int keyboardHeight = usableViewHeight - (rect.Bottom - rect.Top);
				Delegate.OnSizeChanged(keyboardHeight);
			}
		}
	}
}
