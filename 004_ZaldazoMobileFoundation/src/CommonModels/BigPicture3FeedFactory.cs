/*
 * Builds a section by passing the stored layout type to a caller-supplied item builder;
 * FeedFactory.GetFeedFactory uses it for both BigPicture3 and BigPictureTitleow.
 */
using System;
using System.Collections.Generic;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class BigPicture3FeedFactory : IFeedFactory
    {
        /// <summary>
        /// Keeps whichever of the two layouts was requested, so the builder can still tell them
        /// apart.
        /// </summary>
        private ItemLayoutType cellType;

        public BigPicture3FeedFactory(ItemLayoutType cellType)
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
            // A missing builder or a null result leaves ModelList null rather than empty.
            return new SectionViewModel
            {
                ModelList = func?.Invoke(cellType)
            };
        }
    }
}
