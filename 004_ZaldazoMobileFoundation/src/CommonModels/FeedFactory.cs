/*
 * Maps an ItemLayoutType to the IFeedFactory that builds sections of that layout, so a caller
 * picks a factory once and then asks it for a SectionViewModel. Each factory is built with the
 * same layout value it was chosen for, which lets one factory serve several related layouts and
 * still tell them apart when it passes that value to the item builder. The class is static and
 * keeps no state, so every matched call returns a new factory instance.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public static class FeedFactory 
    {
        /// <summary>
        /// Returns null for any layout type without a case below, so callers must check the result
        /// before calling CreateFeedViewModel.
        /// </summary>
        public static IFeedFactory GetFeedFactory(ItemLayoutType cellType)
        {
            switch (cellType)
            {
                case ItemLayoutType.Feature:
                    return new FeatureFeedFactory(cellType);
                case ItemLayoutType.BigPicture:
                    return new BigPictureFeedFactory(cellType);
                case ItemLayoutType.Comfortable:
                    return new ComfortableFeedFactory(cellType);
                case ItemLayoutType.Compact:
                    return new CompactFeedFactory(cellType);
                case ItemLayoutType.CompactNumbered:
                    return new CompactNumberedFeedFactory(cellType);
                // Three layouts share SimpleFeedFactory; the instance still records which of the
                // three was asked for.
                case ItemLayoutType.Simple:
                case ItemLayoutType.SimpleUnderline:
                case ItemLayoutType.CenteredHorizontalSimple:
                    return new SimpleFeedFactory(cellType);
                case ItemLayoutType.Video:
                    return new VideoFeedFactory(cellType);
                case ItemLayoutType.Comfortable2:
                    return new Comfortable2FeedFactory(cellType);
                // Four layouts, both picture layouts and Line among them, share PlainFeedFactory.
                case ItemLayoutType.PictureMultiLine:
                case ItemLayoutType.PictureSingleline:
                case ItemLayoutType.Line:
                case ItemLayoutType.CenteredHorizontalPlain:
                    return new PlainFeedFactory(cellType);
                case ItemLayoutType.Compact2:
                    return new Compact2FeedFactory(cellType);
                case ItemLayoutType.CompactGrid:
                    return new CompactGridFeedFactory(cellType);
                case ItemLayoutType.ReviewCompact:
                    return new ReviewCompactFeedFactory(cellType);
                case ItemLayoutType.ReviewDetailed1:
                    return new ReviewDetail1FeedFactory(cellType);
                case ItemLayoutType.ReviewDetailed2:
                    return new ReviewDetail2FeedFactory(cellType);
                case ItemLayoutType.CompactInfo:
                    return new CompactInfoFeedFactory(cellType);
                case ItemLayoutType.CompactInfo2:
                    return new CompactInfo2FeedFactory(cellType);
                // Plain and underlined FeatureSimple variants share one factory.
                case ItemLayoutType.FeatureSimple:
                case ItemLayoutType.FeatureSimpleUnderline:
                    return new FeatureSimpleFeedFactory(cellType);
                // SquaredCard goes to CardViewFeedFactory and NoImagesOneLine to
                // CardInfoFeedFactory; enum and class names differ here, so trace a layout by its
                // case label.
                case ItemLayoutType.SquaredCard:
                    return new CardViewFeedFactory(cellType);
                case ItemLayoutType.NoImagesOneLine:
                    return new CardInfoFeedFactory(cellType);
                case ItemLayoutType.Condensed:
                    return new CondensedFeedFactory(cellType);
                case ItemLayoutType.Tag:
                case ItemLayoutType.TagUnderline:
                    return new TagFeedFactory(cellType);
                case ItemLayoutType.BigPicture2:
                    return new BigPicture2FeedFactory(cellType);
                // Both cases reach BigPicture3FeedFactory, which passes the chosen value on to the
                // builder.
                case ItemLayoutType.BigPicture3:
                case ItemLayoutType.BigPictureTitleow:
                    return new BigPicture3FeedFactory(cellType);
                case ItemLayoutType.Header:
                    return new HeaderFeedFactory(cellType);
                case ItemLayoutType.SearchItem:
                    return new SearchFeedFactory(cellType);
                case ItemLayoutType.VerticalCompact:
                    return new VerticalCompactFeedFactory(cellType);
                case ItemLayoutType.GridBasic:
                case ItemLayoutType.GridMultiline:
                    return new GridFeedFactory(cellType);
                case ItemLayoutType.ForYou:
                    return new ForYouFeedFactory(cellType);
                // The two gradient card layouts share GradientCardFeedFactory;
                // LinearHorizontalGradient has its own factory below.
                case ItemLayoutType.GradientPlain:
                case ItemLayoutType.GradientPrimary:
                    return new GradientCardFeedFactory(cellType);
                case ItemLayoutType.LinearHorizontalGradient:
                    return new LinearHorizontalGradientFeedFactory(cellType);
                case ItemLayoutType.OrganizationDetail:
                    return new OrganizationFeedFactory(cellType);
                case ItemLayoutType.ConsultationDetail:
                    return new SimpleConsultationFeedFactory(cellType);
                // Any ItemLayoutType value without a case, including values added later, falls
                // here and yields null rather than an exception.
                default:
                    return null;
            }
        }
    }
}
