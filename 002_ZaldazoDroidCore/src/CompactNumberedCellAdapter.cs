/*
 * Shows a section's items in a RecyclerView as numbered cells with a title, a subtitle and an
 * image. The constructor casts the section's model list once. OnCreateViewHolder inflates the
 * cell, sets its fonts and sizes it to 47% of the screen width. OnBindViewHolder then fills each
 * cell for its position. If the cast fails, the list stays empty, so ItemCount is 0 and no cells
 * are created.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;
using AndroidX.RecyclerView.Widget;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zaldazo.Droid.Core
{
    public class CompactNumberedCellAdapter : RecyclerView.Adapter
    {
        private Context context;
        /// <summary>
        /// Starts as an empty list so that ItemCount still returns 0 when the cast in the
        /// constructor throws.
        /// </summary>
        private List<CompactNumberedItemVM> itemModelList = new List<CompactNumberedItemVM>();

        public CompactNumberedCellAdapter(SectionViewModel sectionModel, Context context)
        {
            try
            {
                // Cast throws as soon as it meets an element that is not a CompactNumberedItemVM,
                // so the assignment never happens and the list stays empty.
                itemModelList = sectionModel.ModelList.Cast<CompactNumberedItemVM>().ToList();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            this.context = context;
        }

  #region ADAPTER METHODS

        public override int ItemCount
        {
            get
            {
                return itemModelList.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                CompactNumberedCellViewHolder viewHolder = holder as CompactNumberedCellViewHolder;
                // Numbering is one-based. Position 0 shows "1" and position 4 shows "5", with the
                // digits converted when the app is in Arabic.
                string itemCount = Globalization.isArabic ? Globalization.ConvertEnglishToArabicDigits(position + 1) : (position + 1).ToString();
                // For position 2 with title "Intro", the cell reads "3 - Intro".
                viewHolder.TitleTextView.Text = String.Format(itemCount + " - " + itemModelList[position].TitleText);
                viewHolder.SubtitleTextView.Text = itemModelList[position].SubtitleText;
                ImageHelpers.LoadImage(itemModelList[position].MainImage, Resource.Drawable.emptyPlaceholder, viewHolder.MainImageView);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            try
            {
                View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.compact_numbered_cell, parent, false);
                CompactNumberedCellViewHolder viewHolder = new CompactNumberedCellViewHolder(itemView);
                FontHelper.SetCustomFont(viewHolder.TitleTextView, "Button");
                FontHelper.SetCustomFont(viewHolder.SubtitleTextView, "Regular");
                var metrics = context.Resources.DisplayMetrics;
                var param = viewHolder.llCompactNumberedCell.LayoutParameters;
                // Multiplying before dividing keeps integer precision: 1080 * 47 / 100 gives 507
                // px. Dividing first, 47 / 100 would give 0.
                param.Width = metrics.WidthPixels * 47 / 100;
                viewHolder.llCompactNumberedCell.LayoutParameters = param;
                return viewHolder;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                // The exception is logged, and null is returned instead of a holder.
                return null;
            }
        }

  #endregion
    }

    /// <summary>
    /// Keeps references to the cell's views, looked up once when the cell is inflated, so binding
    /// does not have to search the view tree again.
    /// </summary>
    public class CompactNumberedCellViewHolder : RecyclerView.ViewHolder
    {
        public TextView TitleTextView;
        public TextView SubtitleTextView;
        public ImageView MainImageView;
        public LinearLayout llCompactNumberedCell;
        public CompactNumberedCellViewHolder(View itemView) : base(itemView)
        {
            llCompactNumberedCell = itemView.FindViewById<LinearLayout>(Resource.Id.llCompactNumberedCell);
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
            SubtitleTextView = itemView.FindViewById<TextView>(Resource.Id.subtitleTextView);
            MainImageView = itemView.FindViewById<ImageView>(Resource.Id.mainImageView);
        }
    }
}
