/*
 * Finds the views of a featured card and gives each text view its typeface. The class has no bind
 * method or click handling, so its contents are set through the public fields.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Droid.Core
{
    public class FeaturedCardViewHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// indicatorIcon and starIcon are text views drawn with the FontAwesome typeface, so they
        /// show icons as characters.
        /// </summary>
        public TextView titleText, subTitleText, priceText, consultationtext, indicatorIcon, additionalTxt2, starIcon;
        public ImageView mainImg;
        /// <summary>
        /// Found as a plain ViewGroup rather than a TextView, so only container members are
        /// reachable through this field.
        /// </summary>
        public ViewGroup additionalInfo2Layout;
        public FeaturedCardViewHolder(View itemView) : base(itemView)
        {
            // Any lookup or typeface failure is logged and swallowed. The holder is still created
            // with only the fields set before the failure.
            try
            {
                titleText = itemView.FindViewById<TextView>(Resource.Id.featuredcard_txt_title);
                subTitleText = itemView.FindViewById<TextView>(Resource.Id.featuredcard_txt_info);
                priceText = itemView.FindViewById<TextView>(Resource.Id.featuredcard_txt_price);
                consultationtext = itemView.FindViewById<TextView>(Resource.Id.featuredcard_txt_consultation);
                indicatorIcon = itemView.FindViewById<TextView>(Resource.Id.featuredcard_txt_indicator);
                mainImg = itemView.FindViewById<ImageView>(Resource.Id.featuredcard_imgvw_mainimg);
                additionalTxt2 = itemView.FindViewById<TextView>(Resource.Id.featuredcard_txt_additionaltxt2);
                starIcon = itemView.FindViewById<TextView>(Resource.Id.featuredcard_txt_staricon);
                additionalInfo2Layout = itemView.FindViewById<ViewGroup>(Resource.Id.featuredcard_lin_additionalinfo2);
                
                // Fonts are set by role: bold for the title; medium for price and additionalTxt2;
                // regular for subtitle and consultation text; FontAwesome for the two icon views.
                titleText.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.NewMainBoldFontName);
                subTitleText.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.NewMainRegularFontName);
                priceText.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.NewMainMediumFontName);
                consultationtext.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.NewMainRegularFontName);
                indicatorIcon.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.FontAwesomeFontName);
                additionalTxt2.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.NewMainMediumFontName);
                starIcon.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.FontAwesomeFontName);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
