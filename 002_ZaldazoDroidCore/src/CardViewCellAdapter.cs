/*
 * Shows a section's card items in a RecyclerView. The constructor casts the section's model list
 * to card items once, and ItemCount reports the size of that list. OnCreateViewHolder inflates a
 * cell and wires its tap, and OnBindViewHolder fills a recycled cell for a given position. The
 * title, video overlay and main image are set again on every bind, so nothing carries over from
 * the item a recycled cell showed before. A tap looks up the item at the holder's current adapter
 * position and passes it, with the context and section, to the shared click action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using Zaldazo.Mobile.Foundation;
using Zaldazo.Mobile.Foundation.CommonModels;
using Zaldazo.Mobile.Foundation.Helpers;
using Square.Picasso;

namespace Zaldazo.Droid.Core
{
    public class CardViewCellAdapter : AndroidX.RecyclerView.Widget.RecyclerView.Adapter
    {
        Context context;

        string sectionSlug;
        SectionViewModel sectionModel;
        /// <summary>
        /// Starts empty, so ItemCount returns 0 if the cast in the constructor throws. ToList
        /// builds a new list, so later changes to the section's model list are not seen here.
        /// </summary>
        List<CardItemVM> itemModelList = new List<CardItemVM>();

        public CardViewCellAdapter(SectionViewModel sectionModel, Context context) {
            try
            {
                this.sectionModel = sectionModel;
                // Every element must be a CardItemVM. One that is not makes Cast throw during
                // ToList, the exception is logged, and the adapter keeps its empty list.
                itemModelList = sectionModel.ModelList.Cast<CardItemVM>().ToList();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            this.context = context;
            sectionSlug = sectionModel.Slug;
        }

        public override int ItemCount {
            get {
                return itemModelList.Count; 
            }
        }

        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position) {
            try
            {
                CardViewCellViewHolder viewHolder = holder as CardViewCellViewHolder;
                // Both branches set visibility because a recycled cell may still have its title
                // hidden or shown from an earlier item.
                if (string.IsNullOrEmpty(itemModelList[position].TitleText))
                {
                    viewHolder.TitleTextView.Visibility = ViewStates.Gone;
                }
                else
                {
                    viewHolder.TitleTextView.Visibility = ViewStates.Visible;
                    viewHolder.TitleTextView.Text = itemModelList[position].TitleText;
                }
                
                viewHolder.VideoOverlayImageView.Visibility = itemModelList[position].IsVideoOverlayVisible ? ViewStates.Visible : ViewStates.Gone;
                viewHolder.llVideoOverlay.Visibility = itemModelList[position].IsVideoOverlayVisible ? ViewStates.Visible : ViewStates.Gone;

                ImageHelpers.LoadImage(itemModelList[position].MainImage, Resource.Drawable.emptyPlaceholder, viewHolder.MainImageView);
            }
            catch (Exception ex)
            {
                // A failure for one row is logged and leaves that cell as it was. A holder of
                // another type, which makes viewHolder null, is one such failure.
                Logger.LogException(ex);
            }
        }

        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType) {
            try
            {
                View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cardview_cell, parent, false);
                CardViewCellViewHolder viewHolder = new CardViewCellViewHolder(itemView);
                FontHelper.SetCustomFont(viewHolder.TitleTextView, "Medium");

                viewHolder.ItemView.Click -= (sender, e) => {
                    int position = viewHolder.AdapterPosition;
                    DoctorBrowserHelpers.ExecuteClickAction(itemModelList[position], context, sectionModel);
                };
                // AdapterPosition is negative when the holder has no current position, so such
                // taps are ignored instead of indexing the list.
                viewHolder.ItemView.Click += (sender, e) => {
                    int position = viewHolder.AdapterPosition;
                    if (position < 0)
                        return;
                    DoctorBrowserHelpers.ExecuteClickAction(itemModelList[position], context, sectionModel);
                };
                
                return viewHolder;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            // Reached only after an exception while inflating or wiring the cell.
            return null;
        }
    }
    
    /// <summary>
    /// Caches the card cell's child views, looking each one up once per inflated cell so that
    /// binding does not search the view tree again.
    /// </summary>
    public class CardViewCellViewHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder {
        public TextView TitleTextView;
        public ImageView MainImageView;
        public ImageView VideoOverlayImageView;
        public LinearLayout llVideoOverlay;

        public CardViewCellViewHolder(View itemView) : base(itemView) {
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
            MainImageView = itemView.FindViewById<ImageView>(Resource.Id.mainImageView);
            llVideoOverlay = itemView.FindViewById<LinearLayout>(Resource.Id.llVideoOverlay);
            VideoOverlayImageView = itemView.FindViewById<ImageView>(Resource.Id.videoOverlayImageView);
        }
    }
}
