/*
 * Fills a small RecyclerView cell for a clinic or hospital item. The constructor finds the image
 * and title views and sets the title font. BindComfortableClinicsHospitalViewHolder loads the
 * item's image, sets its title and swaps in a click handler. That handler passes the item and the
 * constructor's SectionViewModel to DoctorBrowserHelpers.ExecuteClickAction.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Droid.Core
{
    public class ComfortableClinicsHospitalViewHolder : RecyclerView.ViewHolder
    {
        public ImageView mainImg;
        public TextView textTitle;
        SectionViewModel sectionModel;
        /// <summary>
        /// The delegate added on the last bind, kept so the next bind can detach it before adding a
        /// new one. Otherwise, handlers would pile up on a recycled holder.
        /// </summary>
        EventHandler clickHandler;
        public ComfortableClinicsHospitalViewHolder(View itemView, SectionViewModel sectionModel) : base(itemView)
        {
            try
            {
                this.sectionModel = sectionModel;
                mainImg = itemView.FindViewById<ImageView>(Resource.Id.comfortable_clinicsHosp_mainimg);
                textTitle = itemView.FindViewById<TextView>(Resource.Id.comfortable_clinicsHosp_txttitle);
               
                textTitle.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.NewMainRegularFontName);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        
        public void BindComfortableClinicsHospitalViewHolder(ComfortableItemVM dataModel)
        {
            try
            {
                // There is no blank check here. The image load and title assignment run for every
                // item, with bundle_thumbnail as the placeholder image.
                ImageHelpers.LoadImage(dataModel.MainImage, Resource.Drawable.bundle_thumbnail, mainImg);
                textTitle.Text = dataModel.TitleText;
                if (clickHandler != null)
                    this.ItemView.Click -= clickHandler;
                // Captures this bind's dataModel, so a tap acts on the item most recently bound.
                clickHandler = (s, e) => { ItemClicked(dataModel); };
                this.ItemView.Click += clickHandler;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        void ItemClicked(ComfortableItemVM itemVM)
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
}
