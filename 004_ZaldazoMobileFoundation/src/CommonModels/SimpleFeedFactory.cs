/*
 * Feed factories that each store one ItemLayoutType and, on CreateFeedViewModel, hand it to the
 * caller's callback and wrap the returned list in a new SectionViewModel. Every class here has the
 * same body, and the layout comes from the constructor argument rather than from the class. A null
 * callback produces a section whose ModelList is null. The factories hold no other state, so one
 * instance can be reused.
 */
using System;
using System.Collections.Generic;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Backend.Service.ServiceModel;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    /// <summary>
    /// Every other class in this file repeats this shape; the cellType it carries is whatever its
    /// constructor is given.
    /// </summary>
    public class SimpleFeedFactory: IFeedFactory
    {
        /// <summary>
        /// Sole state, assigned only in the constructor and read on each call, so one instance
        /// always passes the same layout.
        /// </summary>
        ItemLayoutType cellType;

        public SimpleFeedFactory(ItemLayoutType cellType)
        {
            this.cellType = cellType;
        }

        /// <summary>
        /// The callback receives cellType and returns the items. If func is null, `?.` skips the
        /// call, so new SimpleFeedFactory(x).CreateFeedViewModel(null).ModelList is null.
        /// </summary>
        public SectionViewModel CreateFeedViewModel(Func<ItemLayoutType, List<SectionItemViewModel>> func)
        {
            var viewModel = new SectionViewModel()
            {
				ModelList = func?.Invoke(cellType)
            };
            return viewModel;
        }
    }

	/// <summary>
	/// Behaves like SimpleFeedFactory apart from its name; the layout it reports depends only on
	/// the constructor argument.
	/// </summary>
	public class ComfortableFeedFactory : IFeedFactory
	{
		ItemLayoutType cellType;

		public ComfortableFeedFactory(ItemLayoutType cellType)
		{
			this.cellType = cellType;
		}

		public SectionViewModel CreateFeedViewModel(Func<ItemLayoutType, List<SectionItemViewModel>> func)
		{
			var viewModel = new SectionViewModel()
			{
				ModelList = func?.Invoke(cellType)
			};
			return viewModel;
		}
	}

	/// <summary>
	/// Same store-and-forward behaviour; each instance keeps its own cellType, independent of other
	/// instances.
	/// </summary>
	public class Comfortable2FeedFactory: IFeedFactory
	{
		ItemLayoutType cellType;

		public Comfortable2FeedFactory (ItemLayoutType cellType)
		{
			this.cellType = cellType;
		}

		public SectionViewModel CreateFeedViewModel(Func<ItemLayoutType, List<SectionItemViewModel>> func)
		{
			var viewModel = new SectionViewModel ()
			{
				ModelList = func?.Invoke(cellType)
			};
			return viewModel;
		}
	}
	/// <summary>
	/// Nothing here produces a different look; any difference comes from the ItemLayoutType value
	/// and from whatever reads the section.
	/// </summary>
	public class FeaturedFeedFactory: IFeedFactory
	{
		ItemLayoutType cellType;

		public FeaturedFeedFactory (ItemLayoutType cellType)
		{
			this.cellType = cellType;
		}

		public SectionViewModel CreateFeedViewModel(Func<ItemLayoutType, List<SectionItemViewModel>> func)
		{
			var viewModel = new SectionViewModel ()
			{
				ModelList = func?.Invoke(cellType)
			};
			return viewModel;
        }
    }

    /// <summary>
    /// Same pattern; any ItemLayoutType is accepted, since no value is checked.
    /// </summary>
    public class PlainFeedFactory : IFeedFactory
    {
        ItemLayoutType cellType;

        public PlainFeedFactory(ItemLayoutType cellType)
        {
            this.cellType = cellType;
        }

        public SectionViewModel CreateFeedViewModel(Func<ItemLayoutType, List<SectionItemViewModel>> func)
        {
            var viewModel = new SectionViewModel()
            {
                ModelList = func?.Invoke(cellType)
            };
            return viewModel;
        }
    }
    
    /// <summary>
    /// Same pattern; the callback runs once per call, so repeated calls rebuild the items each
    /// time.
    /// </summary>
    public class ReviewCompactFeedFactory : IFeedFactory
    {
        ItemLayoutType cellType;

        public ReviewCompactFeedFactory(ItemLayoutType cellType)
        {
            this.cellType = cellType;
        }

        public SectionViewModel CreateFeedViewModel(Func<ItemLayoutType, List<SectionItemViewModel>> func)
        {
            var viewModel = new SectionViewModel()
            {
                ModelList = func?.Invoke(cellType)
            };
            return viewModel;
        }
    }

    /// <summary>
    /// Same pattern; each call returns a new SectionViewModel, so separate calls share no view
    /// model instance.
    /// </summary>
    public class ReviewDetail1FeedFactory : IFeedFactory
    {
        ItemLayoutType cellType;

        public ReviewDetail1FeedFactory(ItemLayoutType cellType)
        {
            this.cellType = cellType;
        }

        public SectionViewModel CreateFeedViewModel(Func<ItemLayoutType, List<SectionItemViewModel>> func)
        {
            var viewModel = new SectionViewModel()
            {
                ModelList = func?.Invoke(cellType)
            };
            return viewModel;
        }
    }

    /// <summary>
    /// Same pattern; an exception thrown by the callback passes straight out, because nothing here
    /// catches it.
    /// </summary>
    public class ReviewDetail2FeedFactory : IFeedFactory
    {
        ItemLayoutType cellType;

        public ReviewDetail2FeedFactory(ItemLayoutType cellType)
        {
            this.cellType = cellType;
        }

        public SectionViewModel CreateFeedViewModel(Func<ItemLayoutType, List<SectionItemViewModel>> func)
        {
            var viewModel = new SectionViewModel()
            {
                ModelList = func?.Invoke(cellType)
            };
            return viewModel;
        }
    }

    /// <summary>
    /// Same pattern; if the callback returns null, ModelList is null, just as when func itself is
    /// null.
    /// </summary>
    public class ForYouFeedFactory : IFeedFactory
    {
        ItemLayoutType cellType;

        public ForYouFeedFactory(ItemLayoutType cellType)
        {
            this.cellType = cellType;
        }

        public SectionViewModel CreateFeedViewModel(Func<ItemLayoutType, List<SectionItemViewModel>> func)
        {
            var viewModel = new SectionViewModel()
            {
                ModelList = func?.Invoke(cellType)
            };
            return viewModel;
        }
    }

    /// <summary>
    /// Same pattern; only ModelList is set on the new SectionViewModel, and its other members keep
    /// their defaults.
    /// </summary>
    public class GradientCardFeedFactory : IFeedFactory
    {
        ItemLayoutType cellType;

        public GradientCardFeedFactory(ItemLayoutType cellType)
        {
            this.cellType = cellType;
        }

        public SectionViewModel CreateFeedViewModel(Func<ItemLayoutType, List<SectionItemViewModel>> func)
        {
            var viewModel = new SectionViewModel()
            {
                ModelList = func?.Invoke(cellType)
            };
            return viewModel;
        }
    }

	/// <summary>
	/// Same pattern; cellType is private with no accessor, so the layout can only be seen as the
	/// callback's argument.
	/// </summary>
	public class SearchFeedFactory : IFeedFactory
	{
		ItemLayoutType cellType;

		public SearchFeedFactory(ItemLayoutType cellType)
		{
			this.cellType = cellType;
		}

		public SectionViewModel CreateFeedViewModel(Func<ItemLayoutType, List<SectionItemViewModel>> func)
		{
			var viewModel = new SectionViewModel()
			{
				ModelList = func?.Invoke(cellType)
			};
			return viewModel;
		}
	}

	/// <summary>
	/// Same pattern; any code that only calls CreateFeedViewModel can use it in place of the others
	/// through IFeedFactory.
	/// </summary>
	public class QuickLinksFeedFactory : IFeedFactory
    {
        ItemLayoutType cellType;

        public QuickLinksFeedFactory(ItemLayoutType cellType)
        {
            this.cellType = cellType;
        }

        public SectionViewModel CreateFeedViewModel(Func<ItemLayoutType, List<SectionItemViewModel>> func)
        {
            var viewModel = new SectionViewModel()
            {
                ModelList = func?.Invoke(cellType)
            };
            return viewModel;
        }
    }
    /// <summary>
    /// Same pattern; the stored layout is passed on unchanged, with no mapping from class to
    /// layout.
    /// </summary>
    public class LinearHorizontalGradientFeedFactory : IFeedFactory
    {
        ItemLayoutType cellType;

        public LinearHorizontalGradientFeedFactory(ItemLayoutType cellType)
        {
            this.cellType = cellType;
        }

        public SectionViewModel CreateFeedViewModel(Func<ItemLayoutType, List<SectionItemViewModel>> func)
        {
            var viewModel = new SectionViewModel()
            {
                ModelList = func?.Invoke(cellType)
            };
            return viewModel;
        }
    }

    /// <summary>
    /// Same pattern; the factory keeps no reference to the section it returns.
    /// </summary>
    public class OrganizationFeedFactory : IFeedFactory
    {
        ItemLayoutType cellType;

        public OrganizationFeedFactory(ItemLayoutType cellType)
        {
            this.cellType = cellType;
        }

        public SectionViewModel CreateFeedViewModel(Func<ItemLayoutType, List<SectionItemViewModel>> func)
        {
            var viewModel = new SectionViewModel()
            {
                ModelList = func?.Invoke(cellType)
            };
            return viewModel;
        }
    }

    /// <summary>
    /// Same pattern as every class above: it only holds the layout and forwards it to the callback.
    /// </summary>
    public class SimpleConsultationFeedFactory : IFeedFactory
    {
        ItemLayoutType cellType;

        public SimpleConsultationFeedFactory(ItemLayoutType cellType)
        {
            this.cellType = cellType;
        }

        public SectionViewModel CreateFeedViewModel(Func<ItemLayoutType, List<SectionItemViewModel>> func)
        {
            var viewModel = new SectionViewModel()
            {
                ModelList = func?.Invoke(cellType)
            };
            return viewModel;
        }
    }

}
