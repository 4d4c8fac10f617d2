/*
 * Three cell kinds; FeaturedSimpleDefault is value 0, the default.
 */
namespace Zaldazo.Droid.Core;

public enum FeaturedSimpleCellType
{
    FeaturedSimpleDefault,
    FeaturedSimpleQuickLinks,
    FeatureSimpleEditProfile
}
