/*
 * Eight view kinds, with implicit values 0 to 7 in declaration order.
 */
namespace Zaldazo.Droid.Core;

public enum ZaldazoViewType
{
    TitleLabel,
    ZaldazoBrowserRecyclerViewCell,
    TabsCell,
    SearchCell,
    FooterV2Cell,
    ForYouCell,
    Rotator,
    FooterV3Cell,
}
