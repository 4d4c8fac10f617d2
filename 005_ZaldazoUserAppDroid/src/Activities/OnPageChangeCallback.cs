/*
 * Raises UpdatePageDetails with the page index, widened to double, each time ViewPager2 selects a
 * page. It first looks the index up in the list passed to the constructor. If the index is outside
 * that list, the lookup throws, the exception is logged and no event is raised.
 */
using AndroidX.ViewPager2.Widget;
using Zaldazo.Droid.Core;
namespace Zaldazo.UserApp.Droid.Activities
{
	using System;
	using System.Collections.Generic;

	internal class OnPageChangeCallback : ViewPager2.OnPageChangeCallback
	{
		protected List<ProductOnboardingDto> ProductOnboardingImages = new List<ProductOnboardingDto>();

		public event EventHandler<double> UpdatePageDetails;

		public OnPageChangeCallback(List<ProductOnboardingDto> productOnboardingImages)
		{
			// The list is kept by reference, so items the caller adds after construction are still
			// visible to the index check.
			ProductOnboardingImages = productOnboardingImages;
		}

		public override void OnPageSelected(int position)
		{
			try
			{
				var response = ProductOnboardingImages[position];
				OnUpdatePageDetails(position);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}

		}

		public override void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
		{
			base.OnPageScrolled(position, positionOffset, positionOffsetPixels);
		}

		public void OnUpdatePageDetails(int position)
		{
			try
			{
				UpdatePageDetails?.Invoke(this, position);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}

		}




	}
}
