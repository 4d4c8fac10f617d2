/*
 * Shows a section's items as vertical grid cells in a RecyclerView. The constructor casts the
 * section's ModelList to Comfortable2ItemVM. OnCreateViewHolder inflates a cell, sets its fonts
 * and attaches one click handler. OnBindViewHolder fills the title, subtitle, sessions text,
 * optional price and image for one position. A tap passes the item at the holder's current
 * position, with the context and section model, to DoctorBrowserHelpers.ExecuteClickAction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Util;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Droid.Core
{
    public class VerticalGridCellAdapter : RecyclerView.Adapter
    {
        private Android.Content.Context context;
        private SectionViewModel sectionModel;
        /// <summary>
        /// Initialized empty so ItemCount is 0 when the constructor's cast fails and is logged.
        /// </summary>
        private List<Comfortable2ItemVM> itemModelList = new List<Comfortable2ItemVM>();

        public VerticalGridCellAdapter(SectionViewModel sectionModel, Android.Content.Context context)
        {
            try
            {
                this.sectionModel = sectionModel;
                // Cast is evaluated during ToList, so a single entry of another type throws there
                // and the whole list is left empty.
                itemModelList = sectionModel.ModelList.Cast<Comfortable2ItemVM>().ToList();
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
            this.context = context;
        }

        public override int ItemCount
        {
            get
            {
                if (itemModelList == null)
                {
                    return 0;
                }

                return itemModelList.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                // Any exception in binding, including one from a holder of another type, is logged
                // and leaves the remaining fields of that cell as they were.
                VerticalGridCellViewHolder viewHolder = holder as VerticalGridCellViewHolder;
                viewHolder.TitleTextView.Text = itemModelList[position].TitleText;
                viewHolder.SubtitleTextView.Text = itemModelList[position].SubtitleText;
                viewHolder.SessionsTextView.Text = itemModelList[position].InfoText;

                // An empty price hides the label with Gone, so a reused cell does not keep a price
                // from its previous item.
                if (!string.IsNullOrEmpty(itemModelList[position].ProductPriceTitle))
                {
                    viewHolder.PriceTextView.Text = itemModelList[position].ProductPriceTitle;
                    viewHolder.PriceTextView.Visibility = ViewStates.Visible;
                }
                else
                {
                    viewHolder.PriceTextView.Visibility = ViewStates.Gone;
                }

                ImageHelpers.LoadImage(itemModelList[position].MainImage, Droid.Core.Resource.Drawable.bundle_thumbnail, viewHolder.MainImageView);
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            try
            {
                View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.vertical_grid_cell_layout, parent, false);
                VerticalGridCellViewHolder viewHolder = new VerticalGridCellViewHolder(itemView);
                FontHelper.SetCustomFont(viewHolder.TitleTextView, "Medium");
                FontHelper.SetCustomFont(viewHolder.SubtitleTextView, "Regular");
                FontHelper.SetCustomFont(viewHolder.SessionsTextView, "Medium");
                FontHelper.SetCustomFont(viewHolder.PriceTextView, "Medium");
                viewHolder.ItemView.Click -= delegate
                {
                    int adapterPosition = viewHolder.AdapterPosition;
                    DoctorBrowserHelpers.ExecuteClickAction(itemModelList[adapterPosition], context, sectionModel);
                };
                // Reading AdapterPosition when tapped keeps the action on the item now shown; a
                // negative value means the cell has no position, e.g. during removal, and the tap
                // is ignored.
                viewHolder.ItemView.Click += delegate
                {
                    int adapterPosition = viewHolder.AdapterPosition;
                    if (adapterPosition < 0)
                    {
                        return;
                    }
                    DoctorBrowserHelpers.ExecuteClickAction(itemModelList[adapterPosition], context, sectionModel);
                };
                return viewHolder;
            }
            catch (Exception ex)
            {
                ex.LogException();
                return null;
            }
        }
    }
}
