/*
 * Binds a section's FeatureItemVM entries to feature_cell rows in a RecyclerView. The constructor
 * casts the section's ModelList and stores the section and context. OnCreateViewHolder inflates a
 * row, sets fonts, orients the arrow and wires a click handler once per holder. OnBindViewHolder
 * fills the texts and loads the image with a drawable chosen by the row's position. Clicks hand
 * the item at the holder's current position to DoctorBrowserHelpers.ExecuteClickAction, and
 * failures in each step are logged rather than rethrown.
 */
using Zaldazo.Mobile.Foundation.CommonModels;
using System;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Content;
using System.Collections.Generic;
using System.Linq;

namespace Zaldazo.Droid.Core
{
    public class FeatureCellAdapter : RecyclerView.Adapter
    {
        List<FeatureItemVM> itemModelList = new List<FeatureItemVM>();
        Context context;
        string sectionSlug;
        SectionViewModel sectionModel;

        public FeatureCellAdapter(SectionViewModel sectionModel, Context context)
        {
            try
            {
                this.sectionModel = sectionModel;
                // An entry that is not a FeatureItemVM makes the cast throw inside ToList, so the
                // list keeps its empty initial value and no rows appear.
                itemModelList= sectionModel.ModelList.Cast<FeatureItemVM>().ToList();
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
                FeatureCellViewHolder viewHolder = holder as FeatureCellViewHolder;
                viewHolder.TitleTextView.Text = itemModelList[position].TitleText;
                viewHolder.SubtitleTextView.Text = itemModelList[position].SubtitleText;
                // The info line is collapsed with Gone when InfoText is null or empty, so it takes
                // no space. Otherwise it is made visible again, since the holder may have been
                // hidden for an earlier item.
                if (string.IsNullOrEmpty(itemModelList[position].InfoText))
                {
                    viewHolder.InfoTextView.Visibility = ViewStates.Gone;
                }
                else
                {
                    viewHolder.InfoTextView.Visibility = ViewStates.Visible;
                    viewHolder.InfoTextView.Text = itemModelList[position].InfoText;
                }

              
                // The drawable passed with the image depends only on the row index, not on the
                // item: index 0 gets gb_consultation, 1 gets free_consultation, 2 gets
                // specialized_consultation, 3 gets learn_more, and 4 or more get emptyPlaceholder.
                // Reordering ModelList therefore changes which drawable each item gets.
                switch (position)
                {
                    case 0:
                        ImageHelpers.LoadImage(itemModelList[position].MainImage, Resource.Drawable.gb_consultation, viewHolder.imgMain);
                        break;
                    case 1:
                        ImageHelpers.LoadImage(itemModelList[position].MainImage, Resource.Drawable.free_consultation, viewHolder.imgMain);
                        break;
                    case 2:
                        ImageHelpers.LoadImage(itemModelList[position].MainImage, Resource.Drawable.specialized_consultation, viewHolder.imgMain);
                        break;
                    case 3:
                        ImageHelpers.LoadImage(itemModelList[position].MainImage, Resource.Drawable.learn_more, viewHolder.imgMain);
                        break;
                    default:
                        ImageHelpers.LoadImage(itemModelList[position].MainImage, Resource.Drawable.emptyPlaceholder, viewHolder.imgMain);
                        break;

                }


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


                View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.feature_cell, parent, false);
                FeatureCellViewHolder viewHolder = new FeatureCellViewHolder(itemView);
                FontHelper.SetCustomFont(viewHolder.TitleTextView, "Medium", string.Empty, false);
                FontHelper.SetCustomFont(viewHolder.SubtitleTextView, "TextView", string.Empty, false);
                FontHelper.SetCustomFont(viewHolder.InfoTextView, "Regular", string.Empty, false);
                viewHolder.arrowNext.Rotation = (Globalization.isArabic) ? 180 : 0;
                viewHolder.ItemView.Click += (sender, e) =>
                {
                    // The holder's position is read at click time since holders are reused; a
                    // negative value means the row has no current item, and the click is ignored.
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
