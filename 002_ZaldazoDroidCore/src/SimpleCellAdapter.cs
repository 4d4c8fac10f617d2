/*
 * Shows each SimpleItemVM of a section as a RecyclerView cell with a title and an image, sized to
 * 27% of the screen width. Tapping a cell hands the tapped item, the context and the section to
 * DoctorBrowserHelpers.ExecuteClickAction. The constructor casts the model list once, and
 * OnCreateViewHolder builds each cell and attaches its click handler. OnBindViewHolder only fills
 * in the text and the image.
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
    public class SimpleCellAdapter : RecyclerView.Adapter
    {
        private SectionViewModel sectionModel;
        private Context context;
        private string sectionSlug;
        private List<SimpleItemVM> itemModelList = new List<SimpleItemVM>();

        public SimpleCellAdapter(SectionViewModel sectionModel, Context context)
        {
            try
            {
                itemModelList = sectionModel.ModelList.Cast<SimpleItemVM>().ToList();
                // This is reached only when the cast succeeds. On failure the field stays null and
                // the list stays empty.
                this.sectionModel = sectionModel;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            this.context = context;
            // The slug is read from the parameter outside the try, so a null sectionModel throws
            // from the constructor.
            sectionSlug = sectionModel.Slug;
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
                SimpleCellViewHolder viewHolder = holder as SimpleCellViewHolder;
                viewHolder.TitleTextView.Text = itemModelList[position].TitleText;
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
                View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.simple_cell, parent, false);
                SimpleCellViewHolder viewHolder = new SimpleCellViewHolder(itemView);
                FontHelper.SetCustomFont(viewHolder.TitleTextView, "Regular");
                var metrics = context.Resources.DisplayMetrics;
                var param = viewHolder.CellView.LayoutParameters;
                // With integer arithmetic, 1080 * 27 / 100 gives 291 px.
                param.Width = metrics.WidthPixels * 27 / 100;
                viewHolder.CellView.LayoutParameters = param;
                //CLICKS
                EventHandler cellClickHandler = (sender, e) =>
                {
                    // The position is read at click time, not at creation, because the same holder
                    // is rebound to other items as the list scrolls. A negative AdapterPosition
                    // means the holder has no current position, so the click is ignored.
                    int position = viewHolder.AdapterPosition;
                    if (position < 0)
                        return;
                    DoctorBrowserHelpers.ExecuteClickAction(itemModelList[position], context, sectionModel);
                };

                viewHolder.CellView.Click -= cellClickHandler;
                // The handler is attached once per holder when the cell is created, not on each
                // bind, so rebinding does not add more handlers.
                viewHolder.CellView.Click += cellClickHandler;

                return viewHolder;

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return null;
            }

        }

  #endregion
    }

    /// <summary>
    /// Holds the cell's image, title and root layout. The root layout is both resized and made
    /// clickable by the adapter.
    /// </summary>
    public class SimpleCellViewHolder : RecyclerView.ViewHolder
    {
        public ImageView MainImageView;
        public TextView TitleTextView;
        public LinearLayout CellView;
        public SimpleCellViewHolder(View itemView) : base(itemView)
        {
            MainImageView = itemView.FindViewById<ImageView>(Resource.Id.mainImageView);
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
            CellView = itemView.FindViewById<LinearLayout>(Resource.Id.llsimplecell);
        }
    }
}
