/*
 * Checkout session states with fixed numbers 0 to 7; names are lowercase, so ToString yields
 * lowercase text.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum TabbyStatus
    {
        created = 0,
        approved=1,
        rejected=2,
        expired=3,
        authorized=4,
        closed=5,
        prescoringstep=6,
        retrieveexistingcheckoutsession=7
    }
}
