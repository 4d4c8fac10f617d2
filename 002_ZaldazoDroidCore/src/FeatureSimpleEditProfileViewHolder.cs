/*
 * Holds the title and subtitle views of one simple feature row, each given a cached typeface once
 * when the holder is created. Binding fills both texts from a FeatureSimpleItemVM and rewires the
 * row click so it acts on the item bound last. Every click passes the section model given at
 * construction to DoctorBrowserHelpers.ExecuteClickAction.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Droid.Core {
    public class FeatureSimpleEditProfileViewHolder : RecyclerView.ViewHolder {

        public TextView titleTextView;

        public TextView subTitleTextView;

        /// <summary>
        /// Fixed for the life of the holder, so every item later bound to it reports this same
        /// section when clicked.
        /// </summary>
        SectionViewModel sectionModel;

        /// <summary>
        /// Kept so the next bind can detach the previous item's handler; otherwise a recycled row
        /// would run one action per item it had ever shown.
        /// </summary>
        System.EventHandler clickHandler;

        public FeatureSimpleEditProfileViewHolder(View itemView,SectionViewModel sectionModel) : base(itemView) {
            try {
                this.sectionModel = sectionModel;
                titleTextView = itemView.FindViewById<TextView>(Resource.Id.featuresimple_edtprof_title);
                subTitleTextView = itemView.FindViewById<TextView>(Resource.Id.featuresimple_edtprof_subtitle);
                titleTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context,
                    FontHelper.MainRegularFontName);
                subTitleTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context,
                    FontHelper.MainMediumFontName);

            } catch (System.Exception ex) {
                Logger.LogException(ex);
            }
        }

        public void BindFeatureSimpleEditProfileVH(FeatureSimpleItemVM itemVM) {
            try {
                // A blank or null value sets empty text, so a recycled row never keeps the
                // previous item's title. A null itemVM clears both texts, and its click handler
                // then captures null.
                if (!string.IsNullOrWhiteSpace(itemVM?.TitleText)) {
                    titleTextView.Text = itemVM?.TitleText;
                } else {
                    titleTextView.Text = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(itemVM?.SubtitleText)) {
                    subTitleTextView.Text = itemVM?.SubtitleText;

                } else {
                    subTitleTextView.Text = string.Empty;
                }
						  
                   ItemView.Click -= clickHandler;
                   clickHandler = (s, e) => ItemClicked(itemVM);
                   ItemView.Click += clickHandler;
                


            } catch (System.Exception ex) {
                Logger.LogException(ex);
            }

        }

        void ItemClicked(FeatureSimpleItemVM itemVM) {
            try {
                // Two empty strings are passed as the trailing arguments, which the other holders
                // here leave out.
                DoctorBrowserHelpers.ExecuteClickAction<FeatureSimpleItemVM>(itemVM, ItemView.Context, sectionModel, "", "");
            } catch (System.Exception ex) {
                Logger.LogException(ex);
            }
        }

    }
}
