/*
 * Lists medical categories, each with translated titles and descriptions, a slug, logos, and
 * nested doctor and specialty lists.
 */
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class MedicalCategoriesDto
    {
       /// <summary>
       /// A public field rather than a property, created empty by the constructor so it is not null
       /// right after construction.
       /// </summary>
       public  List<MedicalCategoryDto> MedicalCategories;
        /// <summary>
        /// Count is number of records
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Count is set only by callers and is not tied to MedicalCategories.Count.
        /// </summary>
        public MedicalCategoriesDto()
        {  
            MedicalCategories = new List<MedicalCategoryDto>();
        }
    }

    /// <summary>
    /// Unlike the wrapper, a category has no constructor, so Doctors and Specialties stay null
    /// until assigned.
    /// </summary>
    public class MedicalCategoryDto
    {
        public int Id { get; set; }
        public int Order { get; set; }
        public string Icon { get; set; }
        public string Title_ar { get; set; }
        public string Title_en { get; set; }
        public string Title_tr { get; set; }
        public string Description { get; set; }
        public string Description_en { get; set; }
        public string Description_ar { get; set; }
        public string Description_tr { get; set; }
        public List<DoctorListingDto> Doctors { get; set; }
        public string Slug { get; set; }
        public string CategoryLogo { get; set; }
        public string CategoryLogoThumbnail { get; set; }
        public string Title { get; set; }

        public IList<MedicalSpecialtyDto> Specialties { get; set; }
        public string WebSlugName { get; set; }
    }


}
