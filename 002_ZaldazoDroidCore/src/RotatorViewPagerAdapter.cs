/*
 * Supplies one RotatorCardItemFragment per CardItemVM of a section to the rotator ViewPager, with
 * the count read from a list copied once in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using AndroidX.Fragment.App;

using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Droid.Core
{
    public class RotatorViewPagerAdapter : FragmentStatePagerAdapter
    {
        List<CardItemVM> listItemVm;
        SectionViewModel sectionModel;

        public RotatorViewPagerAdapter(FragmentManager fragmentManager, SectionViewModel sectionModel) : base(fragmentManager)
        {
            this.sectionModel = sectionModel;
            try
            {
                // If this throws, listItemVm stays null and Count reports 0.
                this.listItemVm = sectionModel.ModelList.Cast<CardItemVM>().ToList();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public override int Count => listItemVm?.Count ?? 0;

        public override Fragment GetItem(int position)
        {
            return new RotatorCardItemFragment(listItemVm?.ElementAt(position), sectionModel);
        }
    }
}
