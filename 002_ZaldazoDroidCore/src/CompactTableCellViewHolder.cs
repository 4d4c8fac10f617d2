/*
 * Holds the child views of a compact table cell so an adapter can fill them on each bind without
 * looking them up again. The constructor finds each view once by resource ID and stores it in a
 * public field. Callers then read and write those fields directly. The holder sets no content of
 * its own.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.AppCompat.Widget;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// A field stays null when its ID is not in the inflated layout, because FindViewById returns
    /// null rather than throwing. Code that binds a layout lacking one of these views must check
    /// the field first.
    /// </summary>
    public class CompactTableCellViewHolder : RecyclerView.ViewHolder
    {
        public TextView TitleTextView;
        public TextView SubtitleTextView;
        public TextView InfoTextView;
        public TextView ReviewsCountTextView;
        public TextView NoRatingsTextView;
        public TextView PriceInfoTextView;
        public ImageView imgMain;
        public ImageView OnlineStatusImageView;
        public LinearLayout llReviewCompactCell;
        public LinearLayout llRatingsStack;
        public AppCompatRatingBar RatingBar;
        public TextView ConsultationTimingTxtView;

        public CompactTableCellViewHolder(View itemView) : base(itemView)
        {
            // A lookup that throws, such as a view of a different type than the one requested, is
            // logged and swallowed. Every field assigned after the failing lookup stays null.
            try
            {
                TitleTextView = itemView.FindViewById<TextView>(Resource.Id.compact_table_cell_txt_title);
                SubtitleTextView = itemView.FindViewById<TextView>(Resource.Id.compact_table_cell_txt_subtitle);
                InfoTextView = itemView.FindViewById<TextView>(Resource.Id.compact_table_cell_txt_info);
                ReviewsCountTextView = itemView.FindViewById<TextView>(Resource.Id.compact_table_cell_txt_reviewcount);
                NoRatingsTextView = itemView.FindViewById<TextView>(Resource.Id.compact_table_cell_txt_norating);

                imgMain = itemView.FindViewById<ImageView>(Resource.Id.compact_table_cell_img_main);
                OnlineStatusImageView = itemView.FindViewById<ImageView>(Resource.Id.compact_table_cell_img_online);
                llReviewCompactCell = itemView.FindViewById<LinearLayout>(Resource.Id.compact_table_cell_lin_root);
                llRatingsStack = itemView.FindViewById<LinearLayout>(Resource.Id.compact_table_cell_lin_ratings);

                RatingBar = itemView.FindViewById<AppCompatRatingBar>(Resource.Id.compact_table_cell_ratingBar);
                PriceInfoTextView = itemView.FindViewById<TextView>(Resource.Id.compact_table_cell_txt_price);
                ConsultationTimingTxtView = itemView.FindViewById<TextView>(Resource.Id.compact_table_cell_txt_duration);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
    }
}
