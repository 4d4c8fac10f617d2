/*
 * Shows a section's SimpleItemVM items as note cells in a RecyclerView. NoteCellAdapter copies the
 * section's list once and inflates one note layout per holder. NoteCellViewHolder then writes the
 * title, subtitle and image of the item at each position into its views. The holder looks up its
 * views and fonts once when created, so binding only fills content.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using AndroidX.RecyclerView.Widget;

using Zaldazo.Mobile.Foundation.CommonModels;
using Zaldazo.Mobile.Foundation.Helpers;

using Humanizer;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Holds the three views of one note cell so a recycled cell does not repeat view lookups.
    /// </summary>
    public class NoteCellViewHolder : RecyclerView.ViewHolder
    {
        public TextView titleTxtView;
        public TextView subtitleTxtView;
        public ImageView mainImagView;

        public NoteCellViewHolder(View itemView) : base(itemView)
        {
            try
            {
                titleTxtView = itemView.FindViewById<TextView>(Resource.Id.note_discovery_txt_title);
                subtitleTxtView = itemView.FindViewById<TextView>(Resource.Id.note_discovery_txt_subtitle);
                mainImagView = itemView.FindViewById<ImageView>(Resource.Id.note_discovery_img_main);

                // Both text views use the same regular font, taken from the typeface cache instead
                // of being loaded per cell.
                titleTxtView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.NewMainRegularFontName);
                subtitleTxtView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.NewMainRegularFontName);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void BindNoteCellViewHolder(SimpleItemVM itemVm)
        {
            try
            {
                // Blank or whitespace-only values leave the view's current text as it was; the
                // title view is made visible either way.
                if (!string.IsNullOrWhiteSpace(itemVm.TitleText))
                {
                    titleTxtView.Text = itemVm.TitleText;
                }
                titleTxtView.Visibility = ViewStates.Visible;
                if (!string.IsNullOrWhiteSpace(itemVm.SubtitleText))
                {
                    subtitleTxtView.Text = itemVm.SubtitleText;
                }
                // The transparent drawable is passed to LoadImage as the placeholder; with no
                // image value the image view is not touched.
                if (!string.IsNullOrWhiteSpace(itemVm.MainImage))
                {
                    ImageHelpers.LoadImage(itemVm.MainImage, Resource.Drawable.transparent, mainImagView);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }

    public class NoteCellAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Stays null if the constructor throws (null section, null ModelList or an item that is
        /// not a SimpleItemVM), and ItemCount then reports zero.
        /// </summary>
        List<SimpleItemVM> itemModelList;

        Context ctx;
        SectionViewModel sectionModel;

        public NoteCellAdapter(SectionViewModel sectionModel, Context context)
        {
            try
            {
                this.sectionModel = sectionModel;
                itemModelList = sectionModel.ModelList.Cast<SimpleItemVM>().ToList();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            ctx = context;
        }

        public override int ItemCount => itemModelList?.Count ?? 0;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Holders come from OnCreateViewHolder below, which only builds NoteCellViewHolder, so
            // the cast matches; a null holder is skipped.
            if (holder != null)
            {
                (holder as NoteCellViewHolder).BindNoteCellViewHolder(itemModelList.ElementAt(position));
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            try
            {
                // viewType is ignored, so every row uses this one layout.
                View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.note_discovery_cell, parent, false);
                return new NoteCellViewHolder(itemView);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return null;
            }
        }
    }
}
