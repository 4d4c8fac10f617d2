/*
 * Contract for turning an item-building callback into a section view model; each implementation
 * decides which layout type the callback receives.
 */
using System;
using System.Collections.Generic;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Backend.Service.ServiceModel;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public interface IFeedFactory
    {
        SectionViewModel CreateFeedViewModel(Func<ItemLayoutType, List<SectionItemViewModel>> func);
    }
}
