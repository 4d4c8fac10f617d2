/*
 * Builds a section from a caller-supplied builder fed with the stored layout type;
 * FeedFactory.GetFeedFactory returns it for SquaredCard.
 */
using System;
using System.Collections.Generic;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class CardViewFeedFactory : IFeedFactory
    {
        private ItemLayoutType cellType;

        public CardViewFeedFactory(ItemLayoutType cellType)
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
            // With no builder, or a builder returning null, ModelList is null rather than empty;
            // other fields keep defaults.
            return new SectionViewModel
            {
                ModelList = func?.Invoke(cellType),
            };
        }
    }
}
