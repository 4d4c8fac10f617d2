/*
 * Caches the child views of a vertical grid cell, found once by resource ID and stored in public
 * fields that an adapter fills on each bind.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.CardView.Widget;

namespace Zaldazo.Droid.Core
{
    public class VerticalGridCellViewHolder : RecyclerView.ViewHolder
    {
        public TextView TitleTextView;
        public TextView SubtitleTextView;
        public TextView SessionsTextView;
        public ImageView MainImageView;
        public TextView PriceTextView;
        public CardView RootView;

        /// <summary>
        /// A lookup that throws is logged, and the fields assigned after it stay null. An ID that
        /// is not in the layout gives null without throwing.
        /// </summary>
        public VerticalGridCellViewHolder(View itemView) : base(itemView)
        {
            try
            {
                TitleTextView = itemView.FindViewById<TextView>(Resource.Id.vertical_grid_txt_title);
                SubtitleTextView = itemView.FindViewById<TextView>(Resource.Id.vertical_grid_txt_subtitle);
                SessionsTextView = itemView.FindViewById<TextView>(Resource.Id.vertical_grid_txt_sessions);
                PriceTextView = itemView.FindViewById<TextView>(Resource.Id.vertical_grid_txt_price);
                MainImageView = itemView.FindViewById<ImageView>(Resource.Id.vertical_grid_img_main);
                RootView = itemView.FindViewById<CardView>(Resource.Id.vertical_grid_card_root);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
    }
}
