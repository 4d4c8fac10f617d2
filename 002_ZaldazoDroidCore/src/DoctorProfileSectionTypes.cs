/*
 * Profile section kinds with explicit values 0 to 19, so reordering the lines keeps each number,
 * while reusing a number would make two names equal.
 */
namespace Zaldazo.Droid.Core;

public enum DoctorProfileSectionTypes
{
    AboutMe = 0,
    Specialties = 1,
    Education = 2,
    Jobs = 3,
    Experience = 4,
    Awards = 5,
    Affiliations = 6,
    Practice = 7,
    Recommendations = 8,
    Languages = 9,
    Publications = 10,
    Photo = 11,
    MediaIntro = 12,
    Availability = 13,
    MedicalLicense = 14,
    InsurancesIAccept = 15,
    UsecasesDiseases = 16,
    UsecasesSymptomps = 17,
    UsecasesServices = 18,
    MyServices = 19
}
