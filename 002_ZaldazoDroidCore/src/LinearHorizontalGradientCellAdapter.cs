/*
 * Binds a section's LinearGradientItemVM models to gradient strip cells and, for one section slug,
 * reports a banner view to analytics on each bind. Items are cast once in the constructor. A cast
 * failure is logged and leaves the list null, which gives zero items.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Droid.Core
{
	public class LinearHorizontalGradientCellAdapter : AndroidX.RecyclerView.Widget.RecyclerView.Adapter
	{
		List<LinearGradientItemVM> itemsList;
		SectionViewModel sectionModel;
		Context ctx;

		public LinearHorizontalGradientCellAdapter(SectionViewModel sectionModel, Context ctx)
		{
			this.sectionModel = sectionModel;
            this.ctx = ctx;
			try
			{
				itemsList = sectionModel.ModelList.Cast<LinearGradientItemVM>().ToList();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
		}

		public override int ItemCount
		{
			get
			{
				if (itemsList == null)
				{
					return 0;
				}

				return itemsList.Count;
			}
		}

		public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
		{
			try
			{
				if (holder != null)
				{
					(holder as LinearHorizontalGradientCellViewHolder).BindTabbyCellViewHolder(itemsList.ElementAt(position), sectionModel);
					// Binding happens each time a cell is bound, including on re-scroll, so this
					// event is sent on every bind, not once per banner.
					if (sectionModel.Slug == "tabby_banar")
					{

						// The page name is resolved from the context, the section and the item
						// being bound; the shape value is always Strip.
						Dictionary<string, object> payload = new Dictionary<string, object>
						{
							{ "Banner page", DoctorBrowserHelpers.GetControllerUserFriendlyName( ctx, sectionModel, itemsList.ElementAt(position)) },
							{ "Banner shape", "Strip" },
							{ "Language", Globalization.CurrentAppLanguage }
						};

						Analytics.Track(AnalyticsEvent.ViewedTabbyPromoBanner.Description(), payload);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
		}

		public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			try
			{
				// Inflates with the constructor's context and does not attach to parent, because
				// RecyclerView attaches the returned view itself.
				return new LinearHorizontalGradientCellViewHolder(LayoutInflater.From(ctx).Inflate(Resource.Layout.linear_horizontal_gradient_cell, parent, false));
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				return null;
			}
		}
	}
}
