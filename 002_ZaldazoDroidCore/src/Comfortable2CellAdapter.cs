/*
 * Turns a section's model list into RecyclerView rows built from the comfortable2_cell layout. The
 * constructor casts every entry of the section's ModelList to Comfortable2ItemVM and keeps the
 * result. OnCreateViewHolder inflates a row, sets its fonts and attaches a click handler once per
 * holder. OnBindViewHolder then fills that holder's three texts and image for whatever position it
 * is reused at. A click passes the item at the holder's current position, with the stored context
 * and section, to DoctorBrowserHelpers.ExecuteClickAction, and exceptions in each step are logged
 * and not rethrown.
 */
using AndroidX.RecyclerView.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;
using System;
using Android.Content;
using Android.Views;
using System.Collections.Generic;
using System.Linq;


namespace Zaldazo.Droid.Core
{
    public class Comfortable2CellAdapter : RecyclerView.Adapter
    {
        List<Comfortable2ItemVM> itemModelList = new List<Comfortable2ItemVM>();
        Context context;
        string sectionSlug;
        SectionViewModel sectionModel;

        public Comfortable2CellAdapter(SectionViewModel sectionModel, Context context)
        {
            try
            {
                this.sectionModel = sectionModel;
                // Cast throws on the first entry that is not a Comfortable2ItemVM while ToList
                // runs, so the assignment is skipped, the list keeps its empty initial value and
                // the adapter reports zero rows.
                itemModelList = sectionModel.ModelList.Cast<Comfortable2ItemVM>().ToList();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            this.context = context;
            sectionSlug = sectionModel.Slug;

        }

        public override int ItemCount
        {
            get { return itemModelList.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                Comfortable2CellViewHolder viewHolder = holder as Comfortable2CellViewHolder;
                viewHolder.TitleTextView.Text = itemModelList[position].TitleText;
                viewHolder.SubtitleTextView.Text = itemModelList[position].SubtitleText;
                viewHolder.InfoTextView.Text = itemModelList[position].InfoText;
                ImageHelpers.LoadImage(itemModelList[position].MainImage, Resource.Drawable.bundle_thumbnail, viewHolder.MainImageView);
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


                View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.comfortable2_cell, parent, false);
                Comfortable2CellViewHolder viewHolder = new Comfortable2CellViewHolder(itemView);
                FontHelper.SetCustomFont(viewHolder.TitleTextView, "Button", string.Empty, false);
                FontHelper.SetCustomFont(viewHolder.SubtitleTextView, "Regular", string.Empty, false);
                FontHelper.SetCustomFont(viewHolder.InfoTextView, "Medium", string.Empty, false);
                viewHolder.ItemView.Click += (sender, e) =>
                {
                    // The position is read at click time rather than captured at creation, because
                    // the holder is recycled across items; AdapterPosition is negative while the
                    // row has no current item, and the click is then ignored.
                    int position = viewHolder.AdapterPosition;
                    if (position < 0)
                        return;
                    var itemModel = itemModelList[position];
                    DoctorBrowserHelpers.ExecuteClickAction(itemModel, context, sectionModel);
                };

                return viewHolder;

            }
            catch (Exception ex)
            {

                Logger.LogException(ex);
                return null;

            }
        }

    }
}
