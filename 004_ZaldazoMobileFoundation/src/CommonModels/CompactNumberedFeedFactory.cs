/*
 * Wraps a caller-supplied item builder in a SectionViewModel and passes it the layout type fixed
 * at construction; the factory itself builds no items.
 */
using System;
using System.Collections.Generic;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Backend.Service.ServiceModel;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class CompactNumberedFeedFactory: IFeedFactory
    {
        ItemLayoutType cellType;

        public CompactNumberedFeedFactory(ItemLayoutType cellType)
        {
            this.cellType = cellType;
        }

        public SectionViewModel CreateFeedViewModel(Func<ItemLayoutType, List<SectionItemViewModel>> func)
        {
            // If func is null, the null-conditional call leaves ModelList null instead of
            // throwing.
            var viewModel = new SectionViewModel()
            {
                ModelList = func?.Invoke(cellType)
            };
            return viewModel;
        }
    }
}
