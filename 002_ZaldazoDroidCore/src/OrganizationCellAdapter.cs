/*
 * Shows a section's OrganizationItemVM models as organization cells. The constructor casts all
 * models up front, and ItemCount reports zero if that cast failed. Each holder gets the section so
 * its click can run the action for that section, while binding passes only the item at that
 * position.
 */
using AndroidX.RecyclerView.Widget;
using Android.Views;
using System;
using Zaldazo.Mobile.Foundation.CommonModels;
using System.Linq;
using System.Collections.Generic;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Android.Content;

namespace Zaldazo.Droid.Core
{
	public class OrganizationCellAdapter : AndroidX.RecyclerView.Widget.RecyclerView.Adapter
	{
		SectionViewModel sectionModel;
		List<OrganizationItemVM> simpleItemVmList;
		Context ctx;

		public OrganizationCellAdapter(SectionViewModel sectionModel, Context ctx)
		{
			this.sectionModel = sectionModel;
			this.ctx = ctx;
			try
			{
				simpleItemVmList = sectionModel.ModelList.Cast<OrganizationItemVM>().ToList();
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
				if (simpleItemVmList == null)
				{
					return 0;
				}

				return simpleItemVmList.Count;
			}
		}

		public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
		{
			try
			{
				// A holder of another type makes the as-cast null and the call throws; the
				// exception is logged and the cell stays unbound.
				if (holder != null)
				{
					(holder as OrganizationCellViewHolder).BindOrganizationCellViewHolder(simpleItemVmList.ElementAt(position));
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
				return new OrganizationCellViewHolder(LayoutInflater.From(ctx).Inflate(Resource.Layout.organization_discovery_cell, parent, false), sectionModel);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				return null;
			}
		}
	}
}
