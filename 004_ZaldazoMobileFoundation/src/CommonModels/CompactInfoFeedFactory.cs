/*
 * Builds a section from a caller-supplied builder, which gets the stored layout type;
 * FeedFactory.GetFeedFactory picks it for CompactInfo.
 */
using System;
using System.Collections.Generic;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class CompactInfoFeedFactory : IFeedFactory
    {
        private ItemLayoutType cellType;

        public CompactInfoFeedFactory(ItemLayoutType cellType)
        {
            this.cellType = cellType;
        }

        /// <summary>
        /// Creates the feed view model.
        /// </summary>
        /// <returns>The feed view model.</returns>
        /// <param name="func">Model.</param>
        public SectionViewModel CreateFeedViewModel(Func<ItemLayoutType, List<SectionItemViewModel>> func)
        {
            // ModelList becomes null when func is null or returns null, replacing the empty
            // default; no other field is set.
            return new SectionViewModel
            {
                ModelList = func?.Invoke(cellType),
            };
        }
    }
}
