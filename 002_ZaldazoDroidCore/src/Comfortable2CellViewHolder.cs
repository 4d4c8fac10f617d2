/*
 * Caches the views of one comfortable2_cell row, each looked up once by resource id in the
 * constructor, so Comfortable2CellAdapter can set texts and the image on every bind without
 * searching the view tree again; FindViewById leaves a field null when the inflated layout has no
 * view with that id.
 */
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;


namespace Zaldazo.Droid.Core
{
    public class Comfortable2CellViewHolder : RecyclerView.ViewHolder
    {
        public TextView TitleTextView;
        public TextView SubtitleTextView;
        public TextView InfoTextView;
        public ImageView MainImageView;
        public LinearLayout llcomfortableCell;
        public Comfortable2CellViewHolder(View itemView) : base(itemView)
        {
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
            SubtitleTextView = itemView.FindViewById<TextView>(Resource.Id.subtitleTextView);
            InfoTextView = itemView.FindViewById<TextView>(Resource.Id.infoTextView);
            MainImageView = itemView.FindViewById<ImageView>(Resource.Id.mainImageView);
            llcomfortableCell = itemView.FindViewById<LinearLayout>(Resource.Id.llcomforatble2Cell);
        }
    }
}
