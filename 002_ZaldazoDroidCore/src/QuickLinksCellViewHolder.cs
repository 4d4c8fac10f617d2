/*
 * Shows a quick link tile with a title and a tinted icon taken from a FeatureSimpleItemVM. The
 * name of the icon enum value is resolved to a drawable through reflection on Resource.Drawable.
 * The drawable is tinted with NavigationBtnLightBlueColor and set on the image view. The click
 * handler is replaced on each bind and calls DoctorBrowserHelpers.ExecuteClickAction with the
 * bound item and the section fixed at construction.
 */
using Android.Content;
using AndroidX.Core.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Droid.Core {
    public class QuickLinksCellViewHolder : RecyclerView.ViewHolder {

        public TextView titleTextView;

        public ImageView mainImg;

        SectionViewModel sectionModel;

        System.EventHandler clickHandler;

        public QuickLinksCellViewHolder(View itemView,SectionViewModel sectionModel) : base(itemView) {
            try {
                this.sectionModel = sectionModel;
                titleTextView = itemView.FindViewById<TextView>(Resource.Id.quicklinks_discovery_txttitle);
                mainImg = itemView.FindViewById<ImageView>(Resource.Id.quicklinks_discovery_mainimg);
                titleTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context,
                    FontHelper.MainMediumFontName);

            } catch (System.Exception ex) {
                Logger.LogException(ex);
            }
        }

        public void BindQuickLinksCellViewHolder(FeatureSimpleItemVM itemVM) {
            try {
                   // The title and the image are both cleared before filling, so a blank title or
                   // an unknown icon shows nothing instead of the last tile's content.
                   titleTextView.Text = string.Empty;
                   if (!string.IsNullOrWhiteSpace(itemVM?.TitleText)) {
                       titleTextView.Text = itemVM?.TitleText;
                   }
                mainImg.SetImageDrawable(null);
                // Icon.NoIcon leaves the image empty, as do names that resolve to 0 or -1.
                if(itemVM.Icon != Icon.NoIcon){
                    int drawableId = (int)
                        typeof(Resource.Drawable).GetField(itemVM.Icon.ToString())
                            ?.GetValue(null);

                    if (drawableId != 0 && drawableId != -1) {
                        // The tint is applied before the drawable is set, so the icon always shows
                        // in NavigationBtnLightBlueColor whatever colour the resource has.
                        var iconDrawable = ContextCompat.GetDrawable(ItemView.Context, drawableId);
                        iconDrawable.SetTint(ContextCompat.GetColor(ItemView.Context, Resource.Color.NavigationBtnLightBlueColor));
                        mainImg.SetImageDrawable(iconDrawable);

                    }
                }

              

                // The previous item's handler is detached first, so a recycled tile runs only the
                // action for the item it shows now.
                ItemView.Click -= clickHandler;
                clickHandler = (s, e) => ItemClicked(itemVM);
                ItemView.Click += clickHandler;

            } catch (System.Exception ex) {
                Logger.LogException(ex);
            }

        }

        void ItemClicked(FeatureSimpleItemVM itemVM) {
            try {
                DoctorBrowserHelpers.ExecuteClickAction<FeatureSimpleItemVM>(itemVM, ItemView.Context ,sectionModel);
            } catch (System.Exception ex) {
                Logger.LogException(ex);
            }
        }

    }


}
