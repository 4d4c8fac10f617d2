/*
 * Profile section item contracts: each item exposes an integer Id. Four derived interfaces add a
 * title, intro media keys, practice location details or a testimonial. Sections hold items as the
 * base interface, so readers cast to a derived one.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public interface ISectionItemDto
    {
        int Id { get; set; }
    }

    public interface IDefaultSectionItemDto : ISectionItemDto
    {
        string Title { get; set; }
    }
    
    public interface IMediaIntroSectionItemDto : ISectionItemDto
    {
        string MediaItemS3Key { get; set; }
        string MediaItemThumbS3Key { get; set; }
    }
    
    public interface IPracticeDetailSectionItemDto : ISectionItemDto
    {
        string Longitude { get; set; }
        string Latitude { get; set; }
        string PointOfInterestTitle { get; set; }
        string Address { get; set; }
    }

    public interface ITestimonialSectionItemDto : ISectionItemDto
    {
        string RecommendationText { get; set; }
        string RecommenderFullName { get; set; }
    }
}
