/*
 * Builds localized filter option lists for a doctor browser and maps days of the week to Arabic
 * names. A subclass fills the protected Options list in its constructor, and GetOptions then sets
 * each option's Title from one of its three language variants and returns that list.
 */
using System;
using System.Collections.Generic;
using Zaldazo.Backend.Service.ServiceModel;
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Backend.Service.ServiceModel
{
    public class BrowserFilterCriteria
    {
        protected List<DoctorBrowserFilterOption> Options = new List<DoctorBrowserFilterOption>();

        /// <summary>
        /// For each option, "en" gives Title_En, "tr" gives Title_Tr, and any other value, such as
        /// "fr" or null, gives Title_Ar. The same list object is returned with its items changed in
        /// place, so Title holds whichever culture the latest call used.
        /// </summary>
        public List<DoctorBrowserFilterOption> GetOptions(string culture = "ar")
        {
            foreach (var option in Options)
            {
                option.Title = (culture == "en") ? option.Title_En : ((culture == "tr") ? option.Title_Tr : option.Title_Ar);
            }

            return Options;
        }

        
    }

    public class DoctorBrowserFilterOption
    {
        /// <summary>
        /// Typed as object so any id can be stored here; RatingOptions stores boxed RatingFilter
        /// values.
        /// </summary>
        public object Id { get; set; }
        public string Title_En { get; set; }
        public string Title_Ar { get; set; }
        public string Title_Tr { get; set; }
        public string Title { get; set; }
    }

    public class RatingOptions : BrowserFilterCriteria
    {
        public RatingOptions()
        {
            Options = new List<DoctorBrowserFilterOption>
            {
                new DoctorBrowserFilterOption { Title_Ar = "الاعلى تقييم", Title_En = "Top Rated", Title_Tr= "Top Rated", Id = RatingFilter.TopRated},
                new DoctorBrowserFilterOption { Title_Ar = "لم يتم التقييم", Title_En = "Not Rated", Title_Tr= "Not Rated", Id = RatingFilter.NotRated}
            };
        }
    }

    public static class Extensions
    {
        public static string GetDayOfWeekInArabic(this DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DayOfWeek.Sunday:
                    return "الأحد";
                case DayOfWeek.Monday:
                    return "الإثنين";
                case DayOfWeek.Tuesday:
                    return "الثلاثاء";
                case DayOfWeek.Wednesday:
                    return "الأربعاء";
                case DayOfWeek.Thursday:
                    return "الخميس";
                case DayOfWeek.Friday:
                    return "الجمعة";
                // Saturday falls into the default branch, and so does any value outside the named
                // days, such as (DayOfWeek)9.
                default:
                    return "السبت";
            }
        }
    }
}
