/*
 * Turns a consultation session record into display text in two forms: a short customer and patient
 * summary, and a detailed one that can add insurance and case brief sections. Both builders read
 * localized templates and labels from static fields. CacheTemplateString fills these fields, first
 * from the static constructor and again whenever the active locale differs from the one recorded
 * at the last fill. Each builder collects the non-empty pieces into lists, joins them with " | "
 * and passes them to string.Format with a cached template. Any exception is logged, and the
 * builder returns whatever text it had assembled by then, often an empty string.
 */
using System;
using System.Collections.Generic;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Xamarin;
using Android.Content;
using AndroidX.Fragment.App;
using Android.Text;
using Android.Text.Util;
using Android.Text.Method;
using Android.Text.Style;
using Zaldazo.Mobile.Foundation;

namespace Zaldazo.Droid.Core
{
    public static class ConsultationHelper
    {
        /// <summary>
        /// Cached localized strings, each either a format template or a label that the builders
        /// place into their output. They are public and writable, and the refresh that rewrites
        /// them takes no lock.
        /// </summary>
        public static string ConsultationInfoTemplateLight;
        public static string CliniYear;
        public static string ConsultationInfoTemplateDetailed;
        public static string ConsultationInfoLabelUnspecified;
        public static string ConsultationInfoTemplateOptionalInsurance;
        public static string ConsultationInfoLabelSameOwner;
        public static string ConsultationInfoLabelSomeoneElse;

        public static string InsuranceEligibilityRequestId;
        public static string InsuranceMemberId;

        public static string ConsultationInfoTemplateOptionalCaseBrief;

        /// <summary>
        /// The locale that the cached strings were fetched for. Both builders compare it with
        /// Globalization.ActiveLocaleId to decide whether to fetch the strings again.
        /// </summary>
        public static string ActiveLocaleId;

        /// <summary>
        /// Runs once before the first access to the class, so the fields hold fetched strings
        /// before either builder reads them.
        /// </summary>
        static ConsultationHelper()
        {
            CacheTemplateString();
        }

        /// <summary>
        /// Fetches every template and label again and records the locale last, so a call after a
        /// language switch replaces all cached text in one pass.
        /// </summary>
        public static void CacheTemplateString()
        {
            ConsultationInfoTemplateLight = Globalization.LocalizedString("ConsultationInfoTemplateLight");
            CliniYear = Globalization.LocalizedString("CliniYear");
            ConsultationInfoTemplateDetailed = Globalization.LocalizedString("ConsultationInfoTemplateDetailed");
            ConsultationInfoLabelUnspecified = Globalization.LocalizedString("ConsultationInfoLabelUnspecified");
            ConsultationInfoTemplateOptionalInsurance = Globalization.LocalizedString("ConsultationInfoTemplateOptionalInsurance");
            ConsultationInfoLabelSameOwner = Globalization.LocalizedString("ConsultationInfoLabelSameOwner");
            ConsultationInfoLabelSomeoneElse = Globalization.LocalizedString("ConsultationInfoLabelSomeoneElse");
            InsuranceEligibilityRequestId = Globalization.LocalizedString("InsuranceEligibilityRequestId");
            InsuranceMemberId = Globalization.LocalizedString("InsuranceMemberId");
            ConsultationInfoTemplateOptionalCaseBrief = Globalization.LocalizedString("ConsultationInfoTemplateOptionalCaseBrief");
            ActiveLocaleId = Globalization.ActiveLocaleId;
        }

        /// <summary>
        /// Builds the short form: the customer details and the patient details each become one " |
        /// "-joined string for the light template. A null ViewModel throws inside the try, which is
        /// logged, and the method returns an empty string.
        /// </summary>
        public static string BuildConsultationInfoStringLite(ConsultationSessionDto ViewModel)
        {
            string result = string.Empty;
            try
            {
                // Refreshes the cache when the language changed since the last fill, so the
                // template and labels match the localized names chosen below.
                if (Globalization.ActiveLocaleId != ActiveLocaleId)
                {
                    CacheTemplateString();
                }

                List<string> customerList = new List<string>();
                List<string> patientList = new List<string>();
                var template = ConsultationInfoTemplateLight;
                // The name is shown only when both first and last names are present. A lone first
                // name adds nothing.
                if (!string.IsNullOrEmpty(ViewModel.CustomerFirstName) && !string.IsNullOrEmpty(ViewModel.CustomerLastName))
                {
                    customerList.Add($"{ViewModel.CustomerFirstName} {ViewModel.CustomerLastName}");
                }

                if (!string.IsNullOrEmpty(ViewModel.CustomerGender))
                {
                    customerList.Add($"{Globalization.GetLocalizedGender(ViewModel.CustomerGender)}");
                }

                // DateTime.MinValue stands for an unknown birthdate, so no age entry is added.
                if (ViewModel.CustomerBirthdate != DateTime.MinValue)
                {
                    customerList.Add($"{DateTimeHelper.GetAge(ViewModel.CustomerBirthdate)} {CliniYear}");
                }

                // The English name alone decides whether an entry is added. The text shown is then
                // chosen by the language flags: Arabic first, then Turkish, otherwise English.
                if (!string.IsNullOrEmpty(ViewModel.CustomerCountryName_en))
                {
                    customerList.Add($"{(Globalization.isArabic ? ViewModel.CustomerCountryName_ar : Globalization.isTurkish ? ViewModel.CustomerCountryName_tr : ViewModel.CustomerCountryName_en)}");
                }

                if (!string.IsNullOrEmpty(ViewModel.CityName_en))
                {
                    customerList.Add($"{(Globalization.isArabic ? ViewModel.CityName_ar : Globalization.isTurkish ? ViewModel.CityName_tr : ViewModel.CityName_en)}");
                }

                // Without a captured patient, the patient section is only the "unspecified" label.
                // Otherwise it starts with a relationship entry and adds name, gender and age when
                // present.
                if (!ViewModel.CapturedPatientId.HasValue)
                {
                    patientList.Add($"{(ConsultationInfoLabelUnspecified)}");
                }
                else
                {
                    // No relationship id means the patient is the account owner. With an id but no
                    // English relationship name, no relationship entry is added.
                    if (!ViewModel.PatientRelationshipIdToOwnerUserAuthId.HasValue)
                    {
                        patientList.Add($"{(ConsultationInfoLabelSameOwner)}");
                    }
                    else if (!string.IsNullOrEmpty(ViewModel.PatientRelationshipNameToUser_en))
                    {
                        patientList.Add($"{(Globalization.isArabic ? ViewModel.PatientRelationshipNameToUser_ar : Globalization.isTurkish ? ViewModel.PatientRelationshipNameToUser_tr : ViewModel.PatientRelationshipNameToUser_en)}");
                    }

                    if (!string.IsNullOrEmpty(ViewModel.PatientFullName))
                    {
                        string[] fullName = new string[10];
                        try
                        {
                            // Shortens the name to its first and last words. "Ana Maria Lopez"
                            // gives ["Ana","Maria","Lopez"] and shows "Ana Lopez", while a single
                            // word such as "Ana" is shown as is.
                            fullName = ViewModel.PatientFullName.Split(" ");
                            if (fullName != null)
                            {
                                if (fullName.Length == 1)
                                {
                                    patientList.Add($"{fullName[0]}");
                                }
                                else if (fullName.Length > 1)
                                {
                                    patientList.Add($"{fullName[0]} {fullName[fullName.Length - 1]}");

                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException(ex);
                        }
                    }

                    if (!string.IsNullOrEmpty(ViewModel.PatientGender))
                    {
                        patientList.Add($"{Globalization.GetLocalizedGender(ViewModel.PatientGender)}");
                    }

                    // PatientDOB is nullable, so both null and MinValue count as no date of birth.
                    if (ViewModel.PatientDOB != null && ViewModel.PatientDOB != DateTime.MinValue)
                    {
                        patientList.Add($"{DateTimeHelper.GetAge(ViewModel.PatientDOB.Value)} {Globalization.LocalizedString("CliniYear")}");
                    }
                }

                // The light template takes {0} for customer details and {1} for patient details.
                // If the template holds a placeholder beyond these two, string.Format throws a
                // FormatException, and the catch below leaves the result empty.
                result = string.Format(
                    template,
                    string.Join(" | ", customerList),
                    string.Join(" | ", patientList)
                );
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return (result);
        }

        /// <summary>
        /// Builds the long form: customer details, a patient category label and the full patient
        /// details, then appends optional insurance and case brief sections.
        /// </summary>
        public static string BuildConsultationInfoStringDetailed(ConsultationSessionDto ViewModel)
        {
            string result = string.Empty;
            try
            {
                if (Globalization.ActiveLocaleId != ActiveLocaleId)
                {
                    CacheTemplateString();
                }

                List<string> customerList = new List<string>();
                List<string> patientList = new List<string>();
                List<string> insuranceList = new List<string>();
                var template = ConsultationInfoTemplateDetailed;
                if (!string.IsNullOrEmpty(ViewModel.CustomerFirstName) && !string.IsNullOrEmpty(ViewModel.CustomerLastName))
                {
                    customerList.Add($"{ViewModel.CustomerFirstName} {ViewModel.CustomerLastName}");
                }

                if (!string.IsNullOrEmpty(ViewModel.CustomerGender))
                {
                    customerList.Add($"{Globalization.GetLocalizedGender(ViewModel.CustomerGender)}");
                }

                if (ViewModel.CustomerBirthdate != DateTime.MinValue)
                {
                    customerList.Add($"{DateTimeHelper.GetAge(ViewModel.CustomerBirthdate)} {CliniYear}");
                }

                if (!string.IsNullOrEmpty(ViewModel.CustomerCountryName_en))
                {
                    customerList.Add($"{(Globalization.isArabic ? ViewModel.CustomerCountryName_ar : Globalization.isTurkish ? ViewModel.CustomerCountryName_tr : ViewModel.CustomerCountryName_en)}");
                }

                if (!string.IsNullOrEmpty(ViewModel.CityName_en))
                {
                    customerList.Add($"{(Globalization.isArabic ? ViewModel.CityName_ar : Globalization.isTurkish ? ViewModel.CityName_tr : ViewModel.CityName_en)}");
                }

                // Picks one of three category labels. With no captured patient it uses
                // "unspecified", with no relationship id it uses "same owner", and any
                // relationship id gives "someone else".
                string patientLabel;
                if (!ViewModel.CapturedPatientId.HasValue)
                {
                    patientLabel = $"{(ConsultationInfoLabelUnspecified)}";
                }
                else if (!ViewModel.PatientRelationshipIdToOwnerUserAuthId.HasValue)
                {
                    patientLabel = $"{(ConsultationInfoLabelSameOwner)}";
                }
                else
                {
                    patientLabel = $"{(ConsultationInfoLabelSomeoneElse)}";
                }

                // Unlike the short form, no "same owner" entry goes into the list, because that
                // information is carried by patientLabel as its own template argument.
                if (!ViewModel.CapturedPatientId.HasValue)
                {
                    patientList.Add($"{(ConsultationInfoLabelUnspecified)}");
                }
                else
                {
                    if (!string.IsNullOrEmpty(ViewModel.PatientRelationshipNameToUser_en))
                    {
                        patientList.Add($"{(Globalization.isArabic ? ViewModel.PatientRelationshipNameToUser_ar : Globalization.isTurkish ? ViewModel.PatientRelationshipNameToUser_tr : ViewModel.PatientRelationshipNameToUser_en)}");
                    }

                    if (!string.IsNullOrEmpty(ViewModel.PatientFullName))
                    {
                        // The full name is shown unshortened, where the short form keeps only the
                        // first and last words.
                        patientList.Add($"{ViewModel.PatientFullName}");
                    }

                    if (!string.IsNullOrEmpty(ViewModel.PatientGender))
                    {
                        patientList.Add($"{Globalization.GetLocalizedGender(ViewModel.PatientGender)}");
                    }

                    if (ViewModel.PatientDOB != null && ViewModel.PatientDOB != DateTime.MinValue)
                    {
                        patientList.Add($"{DateTimeHelper.GetAge(ViewModel.PatientDOB.Value)} {CliniYear}");
                    }
                }

                // The detailed template takes {0} customer, {1} patient label and {2} patient
                // details. The result is assigned here, before the optional sections are appended.
                result = string.Format(
                    template,
                    string.Join(" | ", customerList),
                    patientLabel,
                    string.Join(" | ", patientList)
                );

                // A zero eligibility request id means there is no insurance, and the whole
                // insurance section is skipped.
                if (ViewModel.InsuranceEligibilityRequestId != 0)
                {
                    string insuranceTemplate = ConsultationInfoTemplateOptionalInsurance;
                    if (!string.IsNullOrEmpty(ViewModel.InsuranceProviderName_en))
                    {
                        insuranceList.Add($"{(Globalization.isArabic ? ViewModel.InsuranceProviderName_ar : Globalization.isTurkish ? ViewModel.InsuranceProviderName_tr : ViewModel.InsuranceProviderName_en)}");
                    }

                    if (ViewModel.InsuranceEligibilityRequestId != 0)
                    {
                        insuranceList.Add($"{InsuranceEligibilityRequestId} : {ViewModel.InsuranceEligibilityRequestId}");
                    }

                    if (!string.IsNullOrEmpty(ViewModel.InsuranceMemberId))
                    {
                        // The line break is added as its own list entry, so the join puts
                        // separators around it. With provider "P", request 42 and member "M7", the
                        // list joins to "P | <label> : 42 | \n | <label> : M7".
                        insuranceList.Add($"\n");
                        insuranceList.Add($"{InsuranceMemberId} : {ViewModel.InsuranceMemberId}");
                    }

                    result += string.Format(insuranceTemplate, string.Join(" | ", insuranceList));
                }

                // The case brief is appended only when it is non-empty, using its own template
                // with the brief as {0}.
                if (!string.IsNullOrEmpty(ViewModel.CaseBrief))
                {
                    string caseBriefTemplate = ConsultationInfoTemplateOptionalCaseBrief;
                    result += string.Format(caseBriefTemplate, ViewModel.CaseBrief);
                }
            }
            catch (Exception ex)
            {
                // An exception thrown while appending the insurance or case brief sections leaves
                // the main text already assigned to result. The caller then receives the text
                // without the later sections instead of an empty string.
                Logger.LogException(ex);
            }

            return (result);
        }
    }
}
