/*
 * Renders one personalised For You cell: a title, a subtitle, a user image and a root layout whose
 * background is set again on every bind. The views and their regular and bold typefaces are
 * resolved once in the constructor. BindForYouCellViewHolder then copies a ForYouItemVM into them
 * without checking for blank values.
 */
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Droid.Core
{
    public class ForYouCellViewHolder : RecyclerView.ViewHolder
    {
        public TextView titleTxtView;
        public TextView subTitleTxtView;
        public ImageView mainImgView;
        public Android.Views.ViewGroup rootView;
        public ForYouCellViewHolder(Android.Views.View itemView) : base(itemView)
        {
            try
            {
                this.titleTxtView = itemView.FindViewById<TextView>(Resource.Id.foryou_txt_title);
                subTitleTxtView = itemView.FindViewById<TextView>(Resource.Id.foryou_txt_subtitle);
                this.mainImgView = itemView.FindViewById<ImageView>(Resource.Id.foryou_img_user);
				// Looked up through the base ItemView property, which refers to the same view that
				// was passed in as itemView.
				rootView = ItemView.FindViewById<Android.Views.ViewGroup>(Resource.Id.foryou_rel_rootview);
				titleTxtView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context,
					FontHelper.NewMainRegularFontName);
				subTitleTxtView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context,
					FontHelper.NewMainBoldFontName);

			}
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }



		public void BindForYouCellViewHolder(ForYouItemVM itemVm)
		{
			try
			{
				// Texts are assigned as given, so null or blank values clear the views. A null
				// itemVm throws here and is only logged, which leaves the previous content on
				// screen.
				titleTxtView.Text = itemVm.TitleText;
				subTitleTxtView.Text = itemVm.SubtitleText;
				// The empty_user drawable is passed to ImageHelpers together with the image path.
				ImageHelpers.LoadImage(itemVm.MainImage, Resource.Drawable.empty_user, mainImgView);
                 rootView.SetBackgroundResource(Resource.Drawable.psersonalised_background);
			}
			catch (System.Exception ex)
			{
				Logger.LogException(ex);
			}
		}
    }
}
