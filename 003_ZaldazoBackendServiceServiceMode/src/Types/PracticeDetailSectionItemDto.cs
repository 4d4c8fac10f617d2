namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// Profile section item giving where the doctor practises.
    /// </summary>
    public class PracticeDetailSectionItemDto : IPracticeDetailSectionItemDto
    {
        public int Id { get; set; }
        public string Longitude { get; set; }
        public string Latitude { get; set; }
        public string PointOfInterestTitle { get; set; }
        public string Address { get; set; }
    }
}
