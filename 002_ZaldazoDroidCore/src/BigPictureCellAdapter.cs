/*
 * Feeds a RecyclerView with one section's items, which the constructor casts once to
 * BigPictureItemVM. The section slug picks a single view type for all rows. Three slugs get their
 * own layout and a view holder that binds itself from the item. Any other slug gets the generic
 * big picture cell, which this adapter sizes, styles and binds. Taps on generic cells go to
 * DoctorBrowserHelpers.ExecuteClickAction with the tapped item and the section.
 */
using System;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Android.Widget;
using Android.Graphics;
using Zaldazo.Mobile.Foundation.CommonModels;
using System.Linq;
using System.Collections.Generic;
using RoundedImageViewLib;
using Android.Views.Animations;
using Android.Util;
namespace Zaldazo.Droid.Core
{
    /*The adapter for Doctor Browser (DB) featured big picture cells.*/

    public class BigPictureCellAdapter : RecyclerView.Adapter
    {

        private Context context;
        private string sectionSlug;
        private SectionViewModel sectionModel;
        public override int ItemCount { get { return itemModelList.Count; } }
        private List<BigPictureItemVM> itemModelList = new List<BigPictureItemVM>();
        public BigPictureCellAdapter(SectionViewModel sectionModel, Context context)
        {
            try
            { 
                this.sectionModel = sectionModel;
                // Cast throws InvalidCastException at the first element that is not a
                // BigPictureItemVM. The exception is logged, and because the assignment happens
                // only after ToList completes, itemModelList keeps its empty initial list and
                // ItemCount is zero.
                itemModelList = sectionModel.ModelList.Cast<BigPictureItemVM>().ToList();
            }
           catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            this.context = context;
            this.sectionSlug = sectionModel.Slug;
        }


        /// <summary>
        /// Inflates the layout for the type returned by GetItemViewType. The special holders get
        /// sectionModel and bind themselves, while the default branch configures a
        /// BigPictureCellViewHolder here. Any exception is logged and null is returned.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            try
            {
                if (viewType == (int)ItemViewType.TypeOfCareViewType)
                {
                    var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.bigpicture_cell_typeofcare, parent, false);
                    return new BigPictureTypeOfCareViewHolder(itemView, sectionModel);
                }
                else if (viewType == (int)ItemViewType.UserServicesViewType)
                {
                    var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.bigpicture_cell_userservices, parent, false);
                    return new BigPictureUserServicesViewHolder(itemView, sectionModel);
                }
                else if (viewType == (int)ItemViewType.InsuranceProviderViewType)
                {
                    var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.bigpicture_cell_insuranceprovider, parent, false);
                    return new BigPictureInsuranceProviderViewHolder(itemView, sectionModel);
                }
                else
                {
                    var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.bigpicture_cell, parent, false);
                    var viewHolder = new BigPictureCellViewHolder(itemView);
                    FontHelper.SetCustomFont(viewHolder.TitleTextView, "Button");
                    FontHelper.SetCustomFont(viewHolder.SubtitleTextView, "Regular");
                    DisplayMetrics displayMetrics = context.Resources.DisplayMetrics;
                    ViewGroup.LayoutParams layoutParams = viewHolder.CellView.LayoutParameters;
                    // Generic cells are 60 percent of the screen width. On a 1080 px screen, 1080
                    // * 60 / 100 = 648 px, whereas dividing first would give 1080 / 100 * 60 = 600
                    // px.
                    layoutParams.Width = displayMetrics.WidthPixels * 60 / 100;
                    viewHolder.CellView.LayoutParameters = layoutParams;
                    // The handler is attached once per holder, so the position is read at tap time
                    // and acts on the item the recycled holder now shows. A negative
                    // AdapterPosition means the holder has no adapter position, and the tap is
                    // ignored.
                    viewHolder.ItemView.Click += delegate
                    {
                        int position = viewHolder.AdapterPosition;
                        if (position < 0)
                            return;

                        DoctorBrowserHelpers.ExecuteClickAction(itemModelList[position], context, sectionModel);

                    };
                    return viewHolder;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return null;
            }
        }


        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                // Dispatch is by holder type, which matches the holder OnCreateViewHolder made for
                // the view type. The special holders receive the whole item.
                if (holder is BigPictureTypeOfCareViewHolder)
                {
                    ((BigPictureTypeOfCareViewHolder)holder).BindTypeOfCareViewHolder(itemModelList[position]);
                }
                else if (holder is BigPictureUserServicesViewHolder)
                {
                    ((BigPictureUserServicesViewHolder)holder).BindUserServicesViewHolder(itemModelList[position]);
                }
                else if (holder is BigPictureInsuranceProviderViewHolder)
                {
                    ((BigPictureInsuranceProviderViewHolder)holder).BindInsuranceProviderViewHolder(itemModelList[position]);
                }
                else
                {
                    var myHolder = holder as BigPictureCellViewHolder;
                    myHolder.TitleTextView.Text = itemModelList[position].TitleText;
                    myHolder.SubtitleTextView.Text = itemModelList[position].SubtitleText;
                    // The image is only touched when MainImage is not null; otherwise the image
                    // view is left unchanged.
                    if (itemModelList[position].MainImage != null)
                    {
                        // For the faqs section, a bundled thumbnail replaces the item image, the
                        // blur overlay becomes fully transparent and both texts get a fixed color.
                        // Other sections load MainImage with emptyPlaceholder as the fallback.
                        if (sectionSlug == "faqs")
                        {
                            myHolder.MainImageView.SetImageResource(Resource.Drawable.faq_thumbnail);
                            myHolder.blurView.Alpha = 0f;
                            myHolder.TitleTextView.SetTextColor(Color.ParseColor("#202020"));
                            myHolder.SubtitleTextView.SetTextColor(Color.ParseColor("#202020"));
                        }
                        else
                        {
                            ImageHelpers.LoadImage(itemModelList[position].MainImage, Resource.Drawable.emptyPlaceholder, myHolder.MainImageView); // normal resource
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// The type depends only on the slug, never on position, so every row in one adapter shares
        /// it. For example, slug insp_doc gives InsuranceProviderViewType for all rows, and an
        /// unrecognised slug falls through to BigPictureViewType.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if(sectionSlug.Equals("type_of_care"))
            {
                return (int)ItemViewType.TypeOfCareViewType;
            }
            else if(sectionSlug.Equals("user_services"))
            {
                return (int)ItemViewType.UserServicesViewType;
            }
            else if (sectionSlug.Equals("insp_doc"))
            {
                return (int)ItemViewType.InsuranceProviderViewType;
            }
            else
            {
                return (int)ItemViewType.BigPictureViewType;
            }
        }
    }
    /// <summary>
    /// Finds the generic cell's child views once by id. CellView is the FrameLayout the adapter
    /// widens, and blurView is the overlay hidden for faqs.
    /// </summary>
    public class BigPictureCellViewHolder : RecyclerView.ViewHolder
    {
        // Declare the UI element(s) modeled by each row:
        public TextView TitleTextView;
        public TextView SubtitleTextView;
        public ImageView MainImageView;
        public FrameLayout CellView;
        public View blurView;


        public BigPictureCellViewHolder(View itemView) : base(itemView)
        {
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
            SubtitleTextView = itemView.FindViewById<TextView>(Resource.Id.subtitleTextView);
            MainImageView = itemView.FindViewById<ImageView>(Resource.Id.mainImageView);
            CellView = itemView.FindViewById<FrameLayout>(Resource.Id.flbigpicturecell);
            blurView = itemView.FindViewById<View>(Resource.Id.blurView);

        }
    }


}
