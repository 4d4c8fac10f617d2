/*
 * Holds one rated testimonial on a program, identifying the customer only by gender and birthdate.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    using System;
    using Zaldazo.Backend.Service.Interfaces.Constants;

    public class WellnessProgramTestimonialDto
    {
        public int Id { get; set; }

        public int ProgramId { get; set; }

        public float Rate { get; set; }

        public string Comment { get; set; }

        /// <summary>
        /// Display names are constants, the same for every testimonial, so this class exposes no
        /// customer name.
        /// </summary>
        public string Name_en => "Zaldazo Medicine User";

        public string Name_ar => "مستخدم torderix للطب السلوكي";

        public string Name_tr => "Zaldazo Medicine User";

        public Gender CustomerGender { get; set; }

        public DateTime? CustomerBirthdate { get; set; }

        /// <summary>
        /// Joins BrowserConstants.ZaldazoBundleImagesBaseUrl with a slash; the conditional on
        /// CustomerGender chooses between two such concatenations.
        /// </summary>
        public string PicUrl => this.CustomerGender == Gender.Female ?
            BrowserConstants.ZaldazoBundleImagesBaseUrl + "/" :
            BrowserConstants.ZaldazoBundleImagesBaseUrl + "/";
    }
}
