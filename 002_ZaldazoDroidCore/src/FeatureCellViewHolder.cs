/*
 * Caches the views of one feature_cell row, looked up once by resource id so FeatureCellAdapter
 * can fill the texts, load imgMain and rotate arrowNext on each reuse without searching the view
 * tree. The image comes from the MainImage id, and FindViewById leaves a field null if the layout
 * lacks an id.
 */
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;


namespace Zaldazo.Droid.Core
{
    public class FeatureCellViewHolder : RecyclerView.ViewHolder
    {
        public TextView TitleTextView;
        public TextView SubtitleTextView;
        public TextView InfoTextView;
        public ImageView imgMain;
        public ImageView arrowNext;
        public FrameLayout flfeatureCell;
        public FeatureCellViewHolder(View itemView) : base(itemView)
        {
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
            SubtitleTextView = itemView.FindViewById<TextView>(Resource.Id.subtitleTextView);
            InfoTextView = itemView.FindViewById<TextView>(Resource.Id.infoTextView);
            imgMain = itemView.FindViewById<ImageView>(Resource.Id.MainImage);
            flfeatureCell = itemView.FindViewById<FrameLayout>(Resource.Id.flfeatureCell);
            arrowNext = itemView.FindViewById<ImageView>(Resource.Id.arrowNext);
        }
    }
}
