/*
 * Shows a section's items as banner images in a RecyclerView. The constructor casts every model in
 * the section to BigPicture3ItemVM. OnCreateViewHolder inflates each cell, sizes it and wires its
 * click, and OnBindViewHolder only loads the image for that position. The section model and
 * context are kept so a click can pass the tapped item, the context and its section to
 * DoctorBrowserHelpers.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;
using Square.Picasso;
using System.Collections.Generic;
using System.Linq;

namespace Zaldazo.Droid.Core
{
    public class BannerCarouselCellAdapter : AndroidX.RecyclerView.Widget.RecyclerView.Adapter
    {
        private List<BigPicture3ItemVM> itemList;
        private Context context;
        private SectionViewModel sectionModel;

        public BannerCarouselCellAdapter(SectionViewModel sectionModel, Context context)
        {
            try
            {
                this.sectionModel = sectionModel;
                // Cast is lazy, so an element of the wrong type throws inside ToList. The
                // exception is logged and itemList stays null, which ItemCount reports as zero
                // cells.
                this.itemList = sectionModel.ModelList.Cast<BigPicture3ItemVM>().ToList();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            // Set outside the try so the context is kept even when the cast fails.
            this.context = context;
        }

        public override int ItemCount
        {
            get
            {
                if (itemList == null)
                {
                    return 0;
                }
                return itemList.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                var viewHolder = holder as BannerCarouselCellViewHolder;
                // A holder of another type leaves viewHolder null; the exception that follows is
                // logged and no image is loaded.
                ImageHelpers.LoadImage(itemList[position].MainImage, Resource.Drawable.emptyPlaceholder, viewHolder.MainImageView);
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
                BannerCarouselCellViewHolder bannerCarouselCellViewHoler = new BannerCarouselCellViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.banner_carousel_cell, parent, false))
                {
                    ContainerCardview = { Radius = 16, CardElevation = 0 }
                };

                DisplayMetrics metrics = context.Resources.DisplayMetrics;
                ViewGroup.LayoutParams vl = bannerCarouselCellViewHoler.MainImageView.LayoutParameters;
                // Sizes are in dp scaled by screen density. At density 2 on a 1080 px wide screen,
                // the image is 148 px high and 1080 − 64 = 1016 px wide.
                vl.Height = (int)(74 * metrics.Density);
                vl.Width = (int)((metrics.WidthPixels - (32 * metrics.Density)));
                bannerCarouselCellViewHoler.MainImageView.LayoutParameters = vl;

                bannerCarouselCellViewHoler.ItemView.Click += (sender, e) =>
                {
                    // The position is read when the click happens, not when the holder is created,
                    // because a recycled holder shows different positions. NoPosition means the
                    // item is gone or not yet laid out.
                    int pos = bannerCarouselCellViewHoler.AdapterPosition;
                    if (pos != RecyclerView.NoPosition)
                    {
                        DoctorBrowserHelpers.ExecuteClickAction(itemList[pos], context, sectionModel);
                    }
                };

                return bannerCarouselCellViewHoler;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return null;
            }
        }
    }
}
