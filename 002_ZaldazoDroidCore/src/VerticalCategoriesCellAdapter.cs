/*
 * Lists a section's SimpleItemVM items as vertical category rows with an image, a title and a
 * direction glyph. A tap on a row sends that row's item and the section to
 * DoctorBrowserHelpers.ExecuteClickAction. The adapter copies the section's list once and creates
 * every holder with the same section. Each bind fills the holder and replaces its click handler,
 * so a recycled row acts on its current item.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using AndroidX.RecyclerView.Widget;

using Zaldazo.Mobile.Foundation.CommonModels;
using Zaldazo.Mobile.Foundation.Helpers;

using Humanizer;

namespace Zaldazo.Droid.Core
{
    public class VerticalCategoriesCellViewHolder : RecyclerView.ViewHolder
    {
        public ImageView mainImgView;
        public TextView titleTxtView;
        public TextView titleIndicator;
        SectionViewModel sectionModel;
        /// <summary>
        /// The handler attached by the latest bind, kept so the next bind can detach it.
        /// </summary>
        EventHandler itemClickHandler;

        public VerticalCategoriesCellViewHolder(View itemView, SectionViewModel sectionModel) : base(itemView)
        {
            try
            {
                this.sectionModel = sectionModel;
                mainImgView = itemView.FindViewById<ImageView>(Resource.Id.verticalcategories_imgmain);
                titleTxtView = itemView.FindViewById<TextView>(Resource.Id.verticalcategories_txt_title);
                titleIndicator= itemView.FindViewById<TextView>(Resource.Id.verticalcategories_txt_indicator);
                titleTxtView.Typeface = TypeFaceCacheHelper.GetTypeFace(ItemView.Context, FontHelper.MainMediumFontName);
                // The indicator is drawn as a character of the FontAwesome font, not as an image.
                titleIndicator.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.FontAwesomeFontName);

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void BindVerticalCategoriesViewHolder(SimpleItemVM itemVM)
        {
            try
            {
                // Here only a null or empty value skips the load; emptyPlaceholder is passed to
                // LoadImage as the placeholder.
                if (!string.IsNullOrEmpty(itemVM.MainImage))
                {
                    ImageHelpers.LoadImage(itemVM.MainImage, Resource.Drawable.emptyPlaceholder, mainImgView);
                }
                if (!string.IsNullOrWhiteSpace(itemVM.TitleText))
                {
                    titleTxtView.Text = itemVM.TitleText;
                }
                // Arabic gets one glyph and other languages another, so the indicator follows the
                // reading direction.
                titleIndicator.Text = Globalization.isArabic? "\uf104" : "\uf105";
                // Without this removal, a recycled row would keep the handler of every item it had
                // shown, and one tap would run several click actions.
                if (itemClickHandler != null)
                {
                    ItemView.Click -= itemClickHandler;
                }
                // The lambda captures this bind's item, so a tap acts on the item currently shown.
                itemClickHandler = (s, e) => {
                    ItemClick(itemVM, sectionModel); 
                };
                ItemView.Click += itemClickHandler;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void ItemClick(SimpleItemVM itemVM, SectionViewModel sectionModel)
        {
            try
            {
                DoctorBrowserHelpers.ExecuteClickAction(itemVM, ItemView.Context, sectionModel);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }

    public class VerticalCategoriesCellAdapter : RecyclerView.Adapter
    {
        Context context;
        /// <summary>
        /// Empty until the constructor replaces it; if a null section or a failed cast throws
        /// first, the adapter stays empty.
        /// </summary>
        List<SimpleItemVM> itemModelList = new List<SimpleItemVM>();
        string sectionSlug;
        SectionViewModel sectionModel;

        public VerticalCategoriesCellAdapter(SectionViewModel sectionModel, Context context)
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
            this.context = context;
            sectionSlug = sectionModel?.Slug;
        }

        public override int ItemCount => itemModelList?.Count ?? 0;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The as-cast with ?. skips any holder that is not a VerticalCategoriesCellViewHolder.
            try
            {
                (holder as VerticalCategoriesCellViewHolder)?.BindVerticalCategoriesViewHolder(itemModelList.ElementAt(position));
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
                // viewType is ignored: every row uses the same layout, and every holder gets the
                // adapter's section.
                View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.vertical_categories_cell, parent, false);
                return new VerticalCategoriesCellViewHolder(itemView, sectionModel);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return null;
            }
        }
    }
}
