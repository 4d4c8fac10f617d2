/*
 * Binds a section's CompactInfoItemVM entries to compact_info_cell rows in a RecyclerView. The
 * constructor casts the section's ModelList. OnCreateViewHolder inflates a row, sets fonts,
 * orients the arrow and wires a click handler once per holder. OnBindViewHolder fills the texts,
 * the optional second info line, the image, and the arrow and row width. Clicks hand the item at
 * the holder's current position to DoctorBrowserHelpers.ExecuteClickAction, and failures are
 * logged, not rethrown.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Zaldazo.Droid.Core;
using Zaldazo.Mobile.Foundation.CommonModels;
using Android.Content;

namespace Zaldazo.Droid.Core
{


    public class CompactInfoCellAdapter : RecyclerView.Adapter
    {
        List<CompactInfoItemVM> itemModelList = new List<CompactInfoItemVM>();
        Context context;
        SectionViewModel sectionModel;

        public CompactInfoCellAdapter(SectionViewModel sectionModel, Context context)
        {
           
            try
            {

                // If any entry is not a CompactInfoItemVM the cast throws during ToList, the list
                // stays empty and the adapter reports zero rows.
                itemModelList = sectionModel.ModelList.Cast<CompactInfoItemVM>().ToList();

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            this.context = context;
            this.sectionModel = sectionModel;

        }

        public override int ItemCount
        {
            get { return itemModelList.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                CompactInfoCellViewHolder viewHolder = holder as CompactInfoCellViewHolder;
                viewHolder.TitleTextView.Text = itemModelList[position].TitleText;
                viewHolder.SubtitleTextView.Text = itemModelList[position].SubtitleText;
                viewHolder.InfoTextView.Text = itemModelList[position].InfoText;
                // The second info line shows only when AdditionalInfo3Text has text, and it joins
                // that with AdditionalInfo4Text: "A" and "B" read "A - B", while a null
                // AdditionalInfo4Text leaves "A - ".
                if (string.IsNullOrEmpty(itemModelList[position].AdditionalInfo3Text))
                {
                    viewHolder.InfoText2.Visibility = ViewStates.Gone;
                }
                else
                {
                    viewHolder.InfoText2.Visibility = ViewStates.Visible;
                    viewHolder.InfoText2.Text = itemModelList[position].AdditionalInfo3Text + " - " + itemModelList[position].AdditionalInfo4Text;
                }
                ImageHelpers.LoadImage(itemModelList[position].MainImage, Resource.Drawable.empty_user, viewHolder.MainImageView);
                // This test reads the first item, index 0, not the one at position, so every row
                // hides or shows its arrow according to that item's ClickActionType and
                // InAppNavigationLink.
                if (itemModelList[0].ClickActionType == Zaldazo.Backend.Service.ServiceModel.Types.ClickActionType.None ||
                    itemModelList[0].InAppNavigationLink == Zaldazo.Backend.Service.ServiceModel.Types.InAppNavigationType.HelplineDialer)
                {
                    viewHolder.arrowNext.Visibility = ViewStates.Gone;
                }
                else
                {
                    viewHolder.arrowNext.Visibility = ViewStates.Visible;
                    var displayMetrics = context.Resources.DisplayMetrics;
                    var layoutParams = viewHolder.CellContainerView.LayoutParameters;
                    // Multiplying before dividing keeps integer precision: a 1080 px wide screen
                    // gives 1080 * 90 = 97200, then / 100 = 972 px, which is 90% of the width,
                    // whereas dividing first would give 90 / 100 = 0.
                    layoutParams.Width = displayMetrics.WidthPixels * 90 / 100;
                    viewHolder.CellContainerView.LayoutParameters = layoutParams;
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
                
                View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.compact_info_cell, parent, false);

                CompactInfoCellViewHolder viewHolder = new CompactInfoCellViewHolder(itemView);
                FontHelper.SetCustomFont(viewHolder.TitleTextView, "Button", string.Empty, false);
                FontHelper.SetCustomFont(viewHolder.SubtitleTextView, "Regular", string.Empty, false);
                FontHelper.SetCustomFont(viewHolder.InfoTextView, "Regular", string.Empty, false);
                FontHelper.SetCustomFont(viewHolder.InfoText2, "Regular", string.Empty, false);
                // Set once per holder, the arrow is turned 180 degrees to point the opposite way
                // when Globalization.isArabic is true.
                viewHolder.arrowNext.Rotation = (Globalization.isArabic) ? 180 : 0;
                viewHolder.ItemView.Click += (sender, e) =>
                {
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
