/*
 * Finds the views of one consultation cell once, when the holder is created, and gives the text
 * views their fonts. No data is bound here; the views are public members that the binding code
 * sets directly.
 */
using Android.Content;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.Core.Content;
using RoundedImageViewLibrary;

namespace Zaldazo.Droid.Core
{
    public class MyConsultationsCellViewHolder : RecyclerView.ViewHolder
    {
        public ImageView ImageView;
        public ImageView OnlineStatusImageView;

        public TextView TxtDocName, TxtsubTitle;
        public TextView TxtIndicator, TxtSeeAll;

        public CardView RootCardView;
        public RelativeLayout SeeAllContainer { get; set; }

        public LinearLayout ContentCell { get; set; }

        #region Constructors

        /// <summary>
        /// A failed lookup or font assignment is logged, not thrown, so the holder still exists but
        /// the members after the failing step stay null.
        /// </summary>
        public MyConsultationsCellViewHolder(View itemView) : base(itemView)
        {
            try
            {
                // Locate and cache view references:
                ImageView = itemView.FindViewById<ImageView>(Resource.Id.greetings_myconsult_img);
                OnlineStatusImageView = itemView.FindViewById<ImageView>(Resource.Id.greetings_myconsult_img_online);

                TxtDocName = itemView.FindViewById<TextView>(Resource.Id.greetings_myconsult_txt_name);
                TxtsubTitle = itemView.FindViewById<TextView>(Resource.Id.greetings_myconsult_txt_subtitle);

                SeeAllContainer = itemView.FindViewById<RelativeLayout>(Resource.Id.seeAllContainer);
                TxtSeeAll = itemView.FindViewById<TextView>(Resource.Id.greetings_myconsult_seeall);
                TxtIndicator = itemView.FindViewById<TextView>(Resource.Id.greetings_myconsult_txt_indicator);
                RootCardView = itemView.FindViewById<CardView>(Resource.Id.greetings_myconsult_rootcard);

                ContentCell = itemView.FindViewById<LinearLayout>(Resource.Id.greetings_myconsult_cell);

                TxtDocName.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.NewMainMediumFontName);
                TxtsubTitle.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.NewMainMediumFontName);
                TxtSeeAll.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.NewMainMediumFontName);
                // The indicator gets the FontAwesome typeface, so its text is expected to be glyph
                // codes, while the three other labels share the medium font.
                TxtIndicator.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.FontAwesomeFontName);
                
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }
        }


        #endregion
    }
}
