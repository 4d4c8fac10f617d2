/*
 * Converts doctor profile DTOs from the backend service model into view models. The profile and
 * its sections are first shallow-copied with ServiceStack's ConvertTo, which copies properties
 * with matching names. Their child lists are then rebuilt: Sections are mapped one by one, and
 * each section's Items go through ConvertSectionItemsPolymorphic. That method chooses a concrete
 * view model from each item's runtime DTO type and copies fields by hand, including those whose
 * names differ between the DTO and the view model.
 */
using System.Collections.Generic;
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace Zaldazo.Droid.Core
{
    public static class MappingExtensions
    {
        public static DoctorProfileViewModel ToViewModel(this DoctorProfileDto from)
        {
            // ConvertTo copies only matching properties, so Sections is replaced on the next line
            // with properly mapped section view models.
            var to = from.ConvertTo<DoctorProfileViewModel>();
            // The cast makes the IProfileSectionDto extension overload handle each element.
            to.Sections = from.Sections.ConvertAll(q => ((IProfileSectionDto)q).ToViewModel());
            return to;
        }

        /// <summary>
        /// Performs the same per-section mapping for a bare list. The list itself must not be null.
        /// </summary>
        public static List<IProfileSectionViewModel> ToViewModel(List<IProfileSectionDto> from)
        {
            var to = from.ConvertAll(q => q.ToViewModel());
            return to;
        }

        public static IProfileSectionViewModel ToViewModel(this IProfileSectionDto from)
        {
            var newSection = from.ConvertTo<ProfileSectionViewModel>();
            // Items is rebuilt because its elements are interface-typed DTOs and need mapping per
            // concrete type.
            newSection.Items = ConvertSectionItemsPolymorphic(from.Items);
            return newSection;
        }

        /// <summary>
        /// Returns a new list in the same order as the input. An item that matches none of the
        /// branches is silently dropped, so the result can be shorter than the input. A null list
        /// throws in the foreach.
        /// </summary>
        public static List<ISectionItemViewModel> ConvertSectionItemsPolymorphic(List<ISectionItemDto> originalItems)
        {
            List<ISectionItemViewModel> returnVM = new List<ISectionItemViewModel>();
            foreach (var item in originalItems)
            {
                if (item is DefaultSectionItemDto)
                {
                    // Converting to its own concrete type gives a typed copy whose type-specific
                    // fields can be read.
                    var DefaultSectionItemDtoItem = item.ConvertTo<DefaultSectionItemDto>();
                    var newItem = new DefaultSectionItemViewModel();
                    newItem.Id = item.Id;
                    newItem.Title = DefaultSectionItemDtoItem.Title;
                    returnVM.Add(newItem);

                }
                else if (item is MediaIntroSectionItemDto)
                {
                    var MediaIntroSectionItemDtoItem = item.ConvertTo<MediaIntroSectionItemDto>();
                    var newItem = new MediaIntroSectionItemViewModel();

                    newItem.Id = item.Id;
                    newItem.MediaItemS3Key = MediaIntroSectionItemDtoItem.MediaItemS3Key;
                    newItem.MediaItemThumbS3Key = MediaIntroSectionItemDtoItem.MediaItemThumbS3Key;

                    returnVM.Add(newItem);

                }
                else if (item is PracticeDetailSectionItemDto)
                {
                    var PracticeDetailSectionItemDtoItem = item.ConvertTo<PracticeDetailSectionItemDto>();
                    var newItem = new PracticeDetailSectionItemViewModel();

                    newItem.Id = item.Id;
                    newItem.Latitude = PracticeDetailSectionItemDtoItem.Latitude;
                    newItem.Longitude = PracticeDetailSectionItemDtoItem.Longitude;
                    newItem.PointOfInterestTitle = PracticeDetailSectionItemDtoItem.PointOfInterestTitle;
                    newItem.Address = PracticeDetailSectionItemDtoItem.Address;

                    returnVM.Add(newItem);

                }

                else if (item is TestimonialSectionItemDto)
                {
                    var TestimonialSectionItemDtoItem = item.ConvertTo<TestimonialSectionItemDto>();
                    var newItem = new TestimonialSectionItemViewModel();

                    newItem.Id = item.Id;
                    // The names differ here: RecommendationText maps to Testimonial,
                    // RecommenderName maps to Name, and below RecommendationDate maps to
                    // CreatedDate.
                    newItem.Testimonial = TestimonialSectionItemDtoItem.RecommendationText;
                    newItem.Name = TestimonialSectionItemDtoItem.RecommenderName;
                    newItem.RecommenderId = TestimonialSectionItemDtoItem.RecommenderId;
                    newItem.RecommenderGender = TestimonialSectionItemDtoItem.RecommenderGender;
                    newItem.ProfilePic = TestimonialSectionItemDtoItem.ProfilePic;
                    newItem.ProfilePicThumbnail = TestimonialSectionItemDtoItem.ProfilePicThumbnail;
                    newItem.DocId = TestimonialSectionItemDtoItem.DocId;
                    newItem.CustomerId = TestimonialSectionItemDtoItem.CustomerId;
                    newItem.CustomerName = TestimonialSectionItemDtoItem.CustomerName;
                    newItem.RecommenderBirthDate =
                        TestimonialSectionItemDtoItem.RecommenderBirthDate;
                    newItem.CustomerGender =
                        TestimonialSectionItemDtoItem.CustomerGender;
                    newItem.CreatedDate = TestimonialSectionItemDtoItem.RecommendationDate;
                    returnVM.Add(newItem);

                }
                else if (item is IUsecasesSectionItemDto)
                {
                    IUsecasesSectionItemDto UsecasesSectionItemDtoItem = item.ConvertTo<UsecasesSectionItemDto>();
                    var newItem = new UsecasesSectionItemViewModel();
                    newItem.Id = item.Id;
                    // Picks a single localized title: Arabic if isArabic is set, else Turkish if
                    // isTurkish is set, otherwise English. If both flags are set, Arabic wins.
                    newItem.Title = Globalization.isArabic ? UsecasesSectionItemDtoItem.Title_Ar : (Globalization.isTurkish ? UsecasesSectionItemDtoItem.Title_Tr : UsecasesSectionItemDtoItem.Title_En);
                    returnVM.Add(newItem);
                }

            }
            return returnVM;
        }
    }
}
