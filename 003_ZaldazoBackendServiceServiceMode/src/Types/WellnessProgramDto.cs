/*
 * Extends WellnessProgramBasicDto with a program's full detail: per-section descriptions,
 * sessions, providers, testimonials, FAQs, tags and related programs, plus two browser section
 * descriptors. As in the base class, each _tr description is read-only and returns its English
 * counterpart. None of the lists is initialized here, so each stays null until the code building
 * the object assigns it.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    using System.Collections.Generic;

    public class WellnessProgramDto : WellnessProgramBasicDto
    {
        public string AboutSectionDescription_en { get; set; }

        public string AboutSectionDescription_ar { get; set; }

        public string AboutSectionDescription_tr => this.AboutSectionDescription_en;

        public string SessionsSectionDescription_en { get; set; }

        public string SessionsSectionDescription_ar { get; set; }

        public string SessionsSectionDescription_tr => this.SessionsSectionDescription_en;

        public string BenefitsSectionDescription_en { get; set; }

        public string BenefitsSectionDescription_ar { get; set; }

        public string BenefitsSectionDescription_tr => this.BenefitsSectionDescription_en;

        public string ProvidersSectionDescription_en { get; set; }

        public string ProvidersSectionDescription_ar { get; set; }

        public string ProvidersSectionDescription_tr => this.ProvidersSectionDescription_en;

        public string TestimonialsSectionDescription_en { get; set; }

        public string TestimonialsSectionDescription_ar { get; set; }

        public string TestimonialsSectionDescription_tr => this.TestimonialsSectionDescription_en;

        public string FAQSectionDescription_en { get; set; }

        public string FAQSectionDescription_ar { get; set; }

        public string FAQSectionDescription_tr => this.FAQSectionDescription_en;

        /// <summary>
        /// Null until assigned, like the other lists below, so check before enumerating any of
        /// them.
        /// </summary>
        public List<WellnessProgramSessionDto> Sessions { get; set; }

        public List<DoctorDto> Providers { get; set; }

        public List<WellnessProgramTestimonialDto> Testimonials { get; set; }

        public List<WellnessProgramFAQDto> FAQs { get; set; }

        public List<WellnessProgramTagDto> Tags { get; set; }

        /// <summary>
        /// Typed as the basic DTO, so related programs carry summary data only, without nested
        /// sections or lists.
        /// </summary>
        public List<WellnessProgramBasicDto> RelatedPrograms { get; set; }

        public BrowserSectionDto RelatedProgramsSection { get; set; }

        public BrowserSectionDto ProvidersSection { get; set; }
    }
}
