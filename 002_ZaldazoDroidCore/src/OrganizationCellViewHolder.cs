/*
 * Holds one organization cell: an image, a title and a subtitle, plus a tap that runs the bound
 * item's click action for the section given when the holder was created. Views and fonts are set
 * up once in the constructor. BindOrganizationCellViewHolder stores the item and fills the views,
 * and the click handler reads that stored item.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;
using Square.Picasso;
using System;

namespace Zaldazo.Droid.Core
{
	public class OrganizationCellViewHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
	{
		public ImageView mainImgView;
		public TextView titleTextView;
		public TextView subtitleTextView;

        SectionViewModel sectionModel;
        /// <summary>
        /// Set on each bind and read when the cell is tapped; it is null until the first bind.
        /// </summary>
        OrganizationItemVM simpleItemVm;
        LinearLayout textContainer;

        public OrganizationCellViewHolder(View itemView, SectionViewModel sectionModel) : base(itemView)
		{
			try
			{
				this.sectionModel = sectionModel;
				mainImgView = itemView.FindViewById<ImageView>(Resource.Id.organization_cell_img_main);
				titleTextView = itemView.FindViewById<TextView>(Resource.Id.organization_cell_txt_title);
				subtitleTextView = itemView.FindViewById<TextView>(Resource.Id.organization_cell_txt_subtitle);
				textContainer = itemView.FindViewById<LinearLayout>(Resource.Id.organization_cell_text_container);

				titleTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.NewMainRegularFontName);
				subtitleTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.NewMainMediumFontName);

				ItemView.Click -= (object s, EventArgs e) => ItemClicked(simpleItemVm);
				// The lambda reads the field when the tap happens, so this single handler follows
				// every later bind.
				ItemView.Click += (object s, EventArgs e) => ItemClicked(simpleItemVm);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
		}

		public void BindOrganizationCellViewHolder(OrganizationItemVM simpleItemVm)
		{
			try
			{
				this.simpleItemVm = simpleItemVm;
                ImageHelpers.LoadImage(simpleItemVm.MainImage, Resource.Drawable.transparent, mainImgView);
				// The title view shows InfoText and the subtitle view shows AdditionalInfoText.
				titleTextView.Text = simpleItemVm.InfoText;
				subtitleTextView.Text = simpleItemVm.AdditionalInfoText;
				// The text block is collapsed only when both texts are null or empty; one
				// non-empty text keeps it visible.
				textContainer.Visibility = string.IsNullOrEmpty(titleTextView.Text) && string.IsNullOrEmpty(subtitleTextView.Text) ? ViewStates.Gone : ViewStates.Visible;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
		}

		void ItemClicked(OrganizationItemVM itemVM)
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
