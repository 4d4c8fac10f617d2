/*
 * Lists a section's PlainItemVM items as title cells with an arrow. Each card is 40 percent of the
 * screen width, or keeps its layout size when isSeeAllView is true. Items are cast once in the
 * constructor. OnCreateViewHolder sets the font, arrow image and rotation, card size and tap
 * handler, and OnBindViewHolder only sets the title.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;
using Android.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Droid.Core
{
    /*Adapter for (News,Recent Articles) type sections. */
    public class PlainCellAdapter : RecyclerView.Adapter
    {
        private Context context;
        private bool isSeeAllView;
        private SectionViewModel sectionModel;

        List<PlainItemVM> itemModelList = new List<PlainItemVM>();
        public PlainCellAdapter(SectionViewModel sectionModel, Context context, bool isSeeAllView = false)
        {
            try
            {

                // A failed cast is logged and leaves itemModelList empty, giving zero rows.
                itemModelList = sectionModel.ModelList.Cast<PlainItemVM>().ToList();
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
            }
            this.context = context;
            this.isSeeAllView = isSeeAllView;
            this.sectionModel = sectionModel;
        }

        public override int ItemCount { get { return itemModelList.Count; } }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                var myHolder = holder as PlainCellViewHolder;
                myHolder.TitleTextView.Text = itemModelList[position].TitleText;
            }
             catch(Exception ex)
            {
                Logger.LogException(ex);
            }

        }


        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            try
            {
                var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.plain_cell, parent, false);

                var viewHolder = new PlainCellViewHolder(itemView);
                FontHelper.SetCustomFont(viewHolder.TitleTextView, "Regular");
                // Only this slug swaps in the next_mark drawable; other sections keep the arrow
                // image from the plain_cell layout.
                if (sectionModel.Slug == "fnncl_nd_plcs")
                {
                    viewHolder.ArrowImageView.SetImageResource(Resource.Drawable.next_mark);
                }
                // Rotation is 0 when Globalization.isArabic is true and 180 otherwise, applied to
                // whichever arrow drawable was chosen above.
                viewHolder.ArrowImageView.Rotation = Globalization.isArabic ? 0 : 180;
                // Outside the see-all view, the card is 40 percent of the screen width and fills
                // the parent's height. On a 1080 px screen, (int)(1080 * 0.4) = 432 px, with the
                // cast truncating any fraction.
                if (isSeeAllView == false)
                {
                    DisplayMetrics displayMetrics = context.Resources.DisplayMetrics;
                    ViewGroup.LayoutParams layoutParams = viewHolder.ContainerView.LayoutParameters;
                    layoutParams.Width = (int)(displayMetrics.WidthPixels * 0.4);
                    layoutParams.Height = ViewGroup.LayoutParams.MatchParent;
                    viewHolder.ContainerView.LayoutParameters = layoutParams;
                }

                // The position is read on tap because the holder is recycled. A negative
                // AdapterPosition means the holder is not bound, and the tap is dropped.
                viewHolder.ItemView.Click += delegate
                {
                    int position = viewHolder.AdapterPosition;
                    if (position < 0)
                        return;
                    DoctorBrowserHelpers.ExecuteClickAction(itemModelList[position], context, sectionModel);
                };
                return viewHolder;

            }
             catch(Exception ex)
            {
                Logger.LogException(ex);
                return null;
            }
        }
    }
}
