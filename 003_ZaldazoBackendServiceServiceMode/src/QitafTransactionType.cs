/*
 * Points transaction kinds fixed at 1 to 4; 0 names none.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum QitafTransactionType
    {
        //Rest
        RedeemPoints=1,
        ReversePoint=2,
        RewardPoints=3,
        RefundPoints=4
    }
}
