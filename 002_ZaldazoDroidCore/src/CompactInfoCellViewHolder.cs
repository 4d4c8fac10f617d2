/*
 * Caches the views of one compact_info_cell row by resource id so CompactInfoCellAdapter can bind
 * them on reuse without new lookups. The adapter fills the text and image fields, rotates and
 * hides arrowNext, and resizes CellContainerView's width. FindViewById leaves a field null if the
 * layout lacks that id.
 */
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;


namespace Zaldazo.Droid.Core
{
    public class CompactInfoCellViewHolder : RecyclerView.ViewHolder
    {
        public TextView TitleTextView;
        public TextView SubtitleTextView;
        public TextView InfoTextView;
        public TextView DateTextView;
        public TextView InfoText2;
        public ImageView MainImageView;
        public ImageView arrowNext;
        public LinearLayout CellContainerView;
        public CompactInfoCellViewHolder(View itemView) : base(itemView)
        {
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
            SubtitleTextView = itemView.FindViewById<TextView>(Resource.Id.subtitleTextView);
            InfoTextView = itemView.FindViewById<TextView>(Resource.Id.infoTextView);
            // InfoText2 is the line the adapter hides, or fills from AdditionalInfo3Text and
            // AdditionalInfo4Text.
            InfoText2 = itemView.FindViewById<TextView>(Resource.Id.infoTxt2);
            DateTextView = itemView.FindViewById<TextView>(Resource.Id.dateTextView);
            MainImageView = itemView.FindViewById<ImageView>(Resource.Id.mainImageView);
            CellContainerView = itemView.FindViewById<LinearLayout>(Resource.Id.llcompactinfocell);
            arrowNext = itemView.FindViewById<ImageView>(Resource.Id.arrowNext);
        }

    }
}
