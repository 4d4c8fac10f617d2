/*
 * Pairs a SpecialtyId with a Count, as a plain two-value result holder.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class DoctorsCountsResult
    {
        public int SpecialtyId { get; set; }
        public int Count { get; set; }
    }
}
