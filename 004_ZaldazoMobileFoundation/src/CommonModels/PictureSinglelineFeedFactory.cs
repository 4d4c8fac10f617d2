/*
 * Wraps the list a caller's builder produces for the stored layout type in a new SectionViewModel,
 * doing nothing else.
 */
using System;
using System.Collections.Generic;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class PictureSingleLineFeedFactory : IFeedFactory
    {
        private ItemLayoutType cellType;

        public PictureSingleLineFeedFactory(ItemLayoutType cellType)
        {
            this.cellType = cellType;
        }

        /// <summary>
        /// Creates the feed view model.
        /// </summary>
        /// <returns>The feed view model.</returns>
        /// <param name="func">Model.</param>
        public SectionViewModel CreateFeedViewModel(Func<ItemLayoutType,List<SectionItemViewModel>> func)
        {
            // If func is null or returns null, ModelList is null rather than the empty default;
            // the other fields keep defaults.
            return new SectionViewModel
            {
                ModelList = func?.Invoke(cellType)
            };
        }
    }
}
