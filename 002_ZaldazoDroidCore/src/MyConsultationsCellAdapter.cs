/*
 * Feeds consultation cards from a section's models into a RecyclerView and passes taps to
 * DoctorBrowserHelpers. The constructor copies the section's models as SimpleConsultationItemVM
 * items. OnCreateViewHolder inflates the single layout that GetItemViewType returns, sets the cell
 * width and wires the click handler. OnBindViewHolder fills each position's text, status colour
 * and image, and switches between the normal card and a see-all variant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Zaldazo.Mobile.Foundation.CommonModels;
using AndroidX.RecyclerView.Widget;

namespace Zaldazo.Droid.Core
{
    public class MyConsultationsCellAdapter : RecyclerView.Adapter
    {
        private Context ctx;
        private List<SimpleConsultationItemVM> dataModelList;
        SectionViewModel sectionModel;

        public MyConsultationsCellAdapter(SectionViewModel sectionModel, Context ctx)
        {
            this.ctx = ctx;
            this.sectionModel = sectionModel;
            try
            {
                // Cast throws if any model is not a SimpleConsultationItemVM, or if ModelList is
                // null. The error is logged and dataModelList stays null, so ItemCount reports 0
                // and the list shows nothing.
                dataModelList = sectionModel.ModelList.Cast<SimpleConsultationItemVM>().ToList();
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        public override int ItemCount
        {
            get
            {
                if (dataModelList == null) return 0;
                else return dataModelList.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                var viewHolder = holder as MyConsultationsCellViewHolder;

                // A blank or whitespace title or subtitle is set to Gone, so it takes no space
                // instead of leaving an empty line.
                if (!string.IsNullOrWhiteSpace(dataModelList[position].TitleText))
                {
                    viewHolder.TxtDocName.Visibility = ViewStates.Visible;
                    viewHolder.TxtDocName.Text = dataModelList[position].TitleText;
                }
                else
                {
                    viewHolder.TxtDocName.Visibility = ViewStates.Gone;
                }

                if (!string.IsNullOrWhiteSpace(dataModelList[position].SubtitleText))
                {
                    viewHolder.TxtsubTitle.Visibility = ViewStates.Visible;
                    viewHolder.TxtsubTitle.Text = dataModelList[position].SubtitleText;
                }
                else
                {
                    viewHolder.TxtsubTitle.Visibility = ViewStates.Gone;
                }

                // AdditionalInfo2Text is parsed as a colour string for the status indicator, such
                // as "#00FF00", and light grey is used when it is empty. If Color.ParseColor
                // cannot read the string it throws, and the catch below skips the rest of this
                // bind.
                if(string.IsNullOrEmpty(dataModelList[position].AdditionalInfo2Text))
                {
                    viewHolder.OnlineStatusImageView.SetBackgroundColor(Color.LightGray);
                }
                else
                {
                    viewHolder.OnlineStatusImageView.SetBackgroundColor(Color.ParseColor(dataModelList[position].AdditionalInfo2Text));
                }

                // The glyph is chosen by Globalization.isArabic, in the same way as the indicator
                // in the filter rows.
                viewHolder.TxtIndicator.Text = Globalization.isArabic ? "\uF104" : "\uF105";
                
                // An image is loaded only when a URL is present. Otherwise the placeholder image
                // is shown.
                if (!string.IsNullOrWhiteSpace(dataModelList[position].MainImage))
                {
                    ImageHelpers.LoadImage(dataModelList[position].MainImage, Resource.Drawable.empty_doctor, viewHolder.ImageView);
                }
                else
                {
                    viewHolder.ImageView.SetImageResource(Resource.Drawable.empty_doctor);
                }

                // An Id of -1 marks a see-all entry. The card is hidden, and the see-all container
                // shows the item's TitleText instead.
                if (dataModelList[position].Id == -1)
                {
                    viewHolder.SeeAllContainer.Visibility = ViewStates.Visible;
                    viewHolder.RootCardView.Visibility = ViewStates.Gone;

                    viewHolder.TxtSeeAll.Text = dataModelList[position].TitleText;
                }
                else
                {
                    viewHolder.SeeAllContainer.Visibility = ViewStates.Gone;
                    viewHolder.RootCardView.Visibility = ViewStates.Visible;
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // viewType is a layout resource ID returned by GetItemViewType, so it can be passed
            // straight to Inflate.
            View itemView = LayoutInflater.From(ctx).Inflate(viewType, parent, false);
            var viewHolder = new MyConsultationsCellViewHolder(itemView);

            DisplayMetrics metrics = ctx.Resources.DisplayMetrics;

            ViewGroup.LayoutParams layoutParams = viewHolder.ContentCell.LayoutParameters;
            // Each cell is 45% of the screen width in pixels; for example, 1080 px gives 1080 * 45
            // / 100 = 486 px. The multiplication comes before the integer division so the fraction
            // is not rounded away first.
            layoutParams.Width = (metrics.WidthPixels * 45) / 100;
            viewHolder.ContentCell.LayoutParameters = layoutParams;

            viewHolder.ItemView.Click -= (_, e) =>
            {
                int position = viewHolder.AdapterPosition;
                DoctorBrowserHelpers.ExecuteClickAction(dataModelList[position], ctx, sectionModel, "", "");
            };
            viewHolder.ItemView.Click += (_, e) =>
            {
                // The position is read when the click happens, since the holder may have been
                // rebound to another item.
                int position = viewHolder.AdapterPosition;
                // A negative position means the holder has no current adapter item, for example
                // while it is being removed, so the tap is ignored.
                if (position < 0)
                    return;
                DoctorBrowserHelpers.ExecuteClickAction(dataModelList[position], ctx, sectionModel, "", "");
            };
            return viewHolder;
        }
        public override int GetItemViewType(int position)
        {
            // Every position uses the same layout, so any holder can be recycled for any item.
            return Resource.Layout.myconsultation_discovery_cell_layout;
        }
    }
}
