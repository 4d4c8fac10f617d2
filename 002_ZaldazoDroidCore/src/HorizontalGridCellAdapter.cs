/*
 * Feeds a horizontal row of cards from a section's model list, reusing VerticalGridCellViewHolder
 * and the vertical grid cell layout. The constructor casts every entry to Comfortable2ItemVM.
 * OnCreateViewHolder sets each card's width and fonts once and attaches a click that reads the
 * holder's current position. OnBindViewHolder only fills the texts, the price and the image. A
 * click passes the tapped item, the stored context and the section to
 * DoctorBrowserHelpers.ExecuteClickAction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Droid.Core {
    public class HorizontalGridCellAdapter : RecyclerView.Adapter {

        List<Comfortable2ItemVM> itemModelList = new List<Comfortable2ItemVM>();

        SectionViewModel sectionModel;

        global::Android.Content.Context context;
        public HorizontalGridCellAdapter(SectionViewModel sectionModel,global::Android.Content.Context context) {
            try{
                this.sectionModel = sectionModel;
                // If any entry is not a Comfortable2ItemVM the cast throws and the exception is
                // logged. The list then stays the empty one from its initializer, so the adapter
                // shows no items. The context is assigned after the try block, so it is set even
                // in that case.
                itemModelList = sectionModel.ModelList.Cast<Comfortable2ItemVM>().ToList();
            }catch(Exception e){
                Logger.LogException(e);
            }
            this.context = context;
        }

        public override int ItemCount {
            get {
                if (itemModelList == null) {
                    return 0;
                }
                return itemModelList.Count;
            }


        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position) {
            try {
                var currentHolder = holder as VerticalGridCellViewHolder;
                currentHolder.TitleTextView.Text = itemModelList[position].TitleText;
                currentHolder.SubtitleTextView.Text = itemModelList[position].SubtitleText;
                currentHolder.SessionsTextView.Text = itemModelList[position].InfoText;
       

                // The price label collapses when an item has no price and is made visible again
                // when a later item has one, so recycled cards show the right state.
                if (!string.IsNullOrEmpty( itemModelList[position].ProductPriceTitle)) {
                    currentHolder.PriceTextView.Text = itemModelList[position].ProductPriceTitle;
                    currentHolder.PriceTextView.Visibility = ViewStates.Visible;
                } else {
                    currentHolder.PriceTextView.Visibility = ViewStates.Gone;
                }

                ImageHelpers.LoadImage(itemModelList[position].MainImage,Resource.Drawable.bundle_thumbnail,currentHolder.MainImageView);

            } catch (Exception e) {
                Logger.LogException(e);
            }
           
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType) {
            try {
                View itemView = LayoutInflater.From(parent.Context).
                           Inflate(Resource.Layout.vertical_grid_cell_layout, parent, false);

                 var viewHolder = new VerticalGridCellViewHolder(itemView);
                       FontHelper.SetCustomFont(viewHolder.TitleTextView, "Medium",string.Empty,true);
                       FontHelper.SetCustomFont(viewHolder.SubtitleTextView, "Regular",string.Empty,true);
                        FontHelper.SetCustomFont(viewHolder.SessionsTextView, "Medium",string.Empty,true);
                        FontHelper.SetCustomFont(viewHolder.PriceTextView, "Medium",string.Empty,true);
				
				// The card width is 45 percent of the screen width. Example: a 1080 px wide
				// display gives (1080 * 45) / 100 = 486 px. The division is on integers, so a 1081
				// px display also gives 486 before the conversion to decimal.
				var metrics =  this.context.Resources.DisplayMetrics;
				var width = metrics.WidthPixels;
				decimal newWidth = (width * 45 )/ 100;

				var lp = viewHolder.ItemView.LayoutParameters;
				lp.Width = (int)newWidth;
				viewHolder.ItemView.LayoutParameters = lp;

				viewHolder.ItemView.Click -= (s, e) => {
					var pos = viewHolder.AdapterPosition;
					DoctorBrowserHelpers.ExecuteClickAction<Comfortable2ItemVM>(itemModelList[pos], context ,sectionModel);
				};

				// The position is read at click time rather than captured, so a recycled holder
				// opens the item it currently shows. A negative position, which RecyclerView
				// reports as NO_POSITION when the holder is not bound to an adapter item, is
				// ignored.
				viewHolder.ItemView.Click += (s, e) => {
					var pos = viewHolder.AdapterPosition;
					if (pos < 0)
						return;
					DoctorBrowserHelpers.ExecuteClickAction<Comfortable2ItemVM>(itemModelList[pos], context ,sectionModel);
				};

                 return viewHolder;

            } catch (Exception e) {
                Logger.LogException(e);
                return null;
            }
        }
    }
}
