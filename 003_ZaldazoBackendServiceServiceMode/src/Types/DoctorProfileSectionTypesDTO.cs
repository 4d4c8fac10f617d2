namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    //Also added in lookUp in DB, p[lease modify in both places if changed
    public enum DoctorProfileSectionTypesDTO //Also added in DB
    {
        /// <summary>
        /// Default is -1, so AboutMe is 0 and the members after it count up from there. Inserting a
        /// member shifts every later value and the lookup rows.
        /// </summary>
        Default = -1,
        AboutMe,
        Specialties,
        Education,
        Jobs,
        Experience,
        Awards,
        Affiliations,
        Practice,
        Recommendations,
        Languages,
        Publications,
        Photo,
        MediaIntro,
        Availability,
        MedicalLicense,
        InsurancesIAccept,
        UsecasesDiseases,
        UsecasesSymptomps,
        UsecasesServices,
        MyServices,
        Attachments
    }
}
