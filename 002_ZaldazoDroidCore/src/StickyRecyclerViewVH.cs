/*
 * Header view holder that finds the sticky title text view and aligns it to the view's end in
 * Arabic and to its start otherwise.
 */
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace Zaldazo.Droid.Core
{
	public class StickyRecyclerViewVH : RecyclerView.ViewHolder
	{
		public TextView TitleTextView;

		public StickyRecyclerViewVH(View itemView) : base(itemView)
		{
			TitleTextView = itemView.FindViewById<TextView>(Resource.Id.stickyTextView);
			TitleTextView.TextAlignment = Globalization.isArabic ? TextAlignment.ViewEnd : TextAlignment.ViewStart;
		}
	}
}
