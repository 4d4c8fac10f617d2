/*
 * Activity states; Offline is 0, so an unset value reads as Offline.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum ActivityStatus
    {
        Offline, 
        Idle,
        Busy,
        Reserved,
        LoggedInOnCall,
        LoggedInFree,
        Available
    }
}
