/*
 * Shows a compact card with an image or icon, a title, an info line and a radial gradient frame
 * whose colour comes from the item. The section model fixed at construction sets the click target.
 * For the bunl_show_all slug it also sets a different layout and gradient colour. Each bind clears
 * the image, title and info first, so a recycled card never keeps the previous item's content. It
 * then replaces the click handler so that taps act on the item just bound.
 */
using Android.Content;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Droid.Core {
    public class GradientCardCellViewHolder : RecyclerView.ViewHolder {

        public ImageView mainImageView;

        public TextView titleTextView;

        public TextView infoTextView;
        SectionViewModel sectionModel;
        ImageView frameRadial;
        /// <summary>
        /// Handler attached by the previous bind, removed before the next one is attached.
        /// </summary>
        System.EventHandler clickHandler;
        public GradientCardCellViewHolder(Android.Views.View itemView, SectionViewModel sectionModel) : base(itemView){
            try{
                this.sectionModel = sectionModel;
                mainImageView = itemView.FindViewById<ImageView>(Resource.Id.gradientcard_mainimg);
                titleTextView = itemView.FindViewById<TextView>(Resource.Id.gradientcard_txt_title);
                 infoTextView = itemView.FindViewById<TextView>(Resource.Id.gradientcard_txt_info);
                frameRadial = itemView.FindViewById<ImageView>(Resource.Id.gradientcard_frm_radial);
                titleTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(ItemView.Context,
                    FontHelper.NewMainBoldFontName);
                infoTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(ItemView.Context,
                    FontHelper.NewMainRegularFontName);
                    
            }catch(System.Exception ex){
                Logger.LogException(ex);
            }
        }

        public void BindGradientCardViewHolder(CompactItemVM itemVm){
            try {
                // A null item skips the whole bind and leaves the card as it was.
                if (itemVm != null) {
                      // Cleared first so that an item with neither an image nor an icon shows
                      // nothing, rather than the last item's picture.
                      mainImageView.SetImageDrawable(null);
                      if (!string.IsNullOrWhiteSpace(itemVm?.MainImage)) {
                        ImageHelpers.LoadImage(itemVm?.MainImage, Resource.Drawable.emptyPlaceholder, mainImageView);
                    }else if(itemVm.Icon != Icon.NoIcon){
                        string iconText = itemVm.Icon.ToString();
                        // Example: Icon.ChevronDown with ContrastColor looks up the field
                        // ChevronDownRed instead of ChevronDown, while ChevronDown with any other
                        // colour keeps the plain name.
                        if(itemVm.Icon == Icon.ChevronDown && itemVm.IconColor ==  CardTextColor.ContrastColor ){
                            iconText = iconText + "Red"; 
                        }

                        int drawableId = (int)
                            typeof(Resource.Drawable).GetField(iconText)
                                ?.GetValue(null);

                        // Only a resolved resource id is applied; 0 and -1 leave the image empty.
                        if (drawableId != 0 && drawableId != -1) {
                            mainImageView.SetImageResource(drawableId);
                        }
                        // Raised to the top of its parent's drawing order so that the icon is
                        // drawn over the other views in the same parent.
                        mainImageView.BringToFront();
                    }
                    

                    
                       titleTextView.Text = string.Empty;
                       if (!string.IsNullOrWhiteSpace(itemVm?.TitleText)) {
                        titleTextView.Text = itemVm?.TitleText;
                        titleTextView.SetTextColor(ItemView.Context.Resources.GetColor(Resource.Color.GradientDarkBlueTitleTextColor));
                    }
                    
                   

                    infoTextView.Text = string.Empty;
                    if (!string.IsNullOrWhiteSpace(itemVm.InfoText)) {
                        infoTextView.Text = itemVm.InfoText;
                         infoTextView.SetTextColor(ItemView.Context.Resources.GetColor(Resource.Color.GradientGreyTitleTextColor));

                    }
                    

                     // The gradient colour follows the item's IconColor. The bunl_show_all branch
                     // below may overwrite it.
                     frameRadial.SetImageDrawable(CardColorsHelper.GetRadialGradientBackgroundDrawable(ItemView.Context, itemVm?.IconColor,true));                  
                    


                       ItemView.Click -= clickHandler;
                        clickHandler = (s, e) => ItemClicked(itemVm);
                        ItemView.Click += clickHandler;
                        // Because sectionModel never changes, every bind of this holder either
                        // takes this branch or none, and these layout edits are never undone. -1
                        // is RelativeLayout's TRUE for the rule and MATCH_PARENT for the height.
                        // The gradient set above is replaced with PrimaryColor.
                        if(sectionModel.Slug.Equals("bunl_show_all")){
                            var param = titleTextView.LayoutParameters as RelativeLayout.LayoutParams;
                            param.AddRule(LayoutRules.CenterVertical, -1);

                            var paramImage = mainImageView.LayoutParameters as RelativeLayout.LayoutParams;
                            paramImage.Height = -1;
                            frameRadial.SetImageDrawable(CardColorsHelper.GetRadialGradientBackgroundDrawable(ItemView.Context, CardTextColor.PrimaryColor,true));                  

                        }
                        
                    

                }
            }
            catch(System.Exception ex){
                Logger.LogException(ex);
            }
        }
    
        void ItemClicked(CompactItemVM itemVM) {
            try {
                DoctorBrowserHelpers.ExecuteClickAction<CompactItemVM>(itemVM, ItemView.Context,sectionModel);
            } catch (System.Exception ex) {
                Logger.LogException(ex);
            }
        }

    }
}
