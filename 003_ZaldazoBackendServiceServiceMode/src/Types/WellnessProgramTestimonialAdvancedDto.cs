/*
 * Extends a testimonial with the code, titles and images of the program it belongs to, and with
 * its creation time. The Turkish title returns the English one.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    using System;

    public class WellnessProgramTestimonialAdvancedDto : WellnessProgramTestimonialDto
    {
        public string Wellness_programCode { get; set; }

        public string Wellness_programTitle_ar { get; set; }

        public string Wellness_programTitle_en { get; set; }

        public string Wellness_programTitle_tr => this.Wellness_programTitle_en;

        public string Wellness_programPicUrl { get; set; }

        public string Wellness_programThumbnailUrl { get; set; }

        public DateTime Created { get; set; }
    }
}
