/*
 * Fills Options with fourteen language choices, each pairing a LanguagesBrowserFilter Id with an
 * Arabic title and English text in both Title_En and Title_Tr. These are the same fourteen values
 * that LanguageSeachText.getSeachText maps to search terms, so a language added here without a
 * matching case there gets an empty term list.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel.SearchCriteriaComponent
{
    /// <summary>
    /// Adds no members of its own beyond the constructor; all it offers is the Options list that
    /// the constructor sets.
    /// </summary>
    public class LanguagesOptions : BrowserFilterCriteria
    {
        
        /// <summary>
        /// Takes no input, so every instance builds the same list in the same order, from Arabic
        /// and English through to Korean and Japanese.
        /// </summary>
        public LanguagesOptions()
        {
            // Runs after the base constructor, so this list replaces any Options the base set, and
            // each instance owns its own copy.
            Options = new List<DoctorBrowserFilterOption>
            {
                new DoctorBrowserFilterOption{
                 // Id identifies the choice. The English-side titles reuse the enum's own
                 // spellings, such as Turky, Italy and Russain, instead of separate display names.
                 Id=LanguagesBrowserFilter.Arabic,
                 Title_Ar="العربية",
                 Title_En="Arabic",
                 Title_Tr="Arabic"
                },
                 new DoctorBrowserFilterOption{
                 Id=LanguagesBrowserFilter.English,
                 Title_Ar="الانجليزية",
                 Title_En="English",
                 Title_Tr="English"
                },
                 new DoctorBrowserFilterOption{
                 Id=LanguagesBrowserFilter.Turky,
                 Title_Ar="التركية",
                 Title_En="Turky",
                 Title_Tr="Turky"
                },
                  new DoctorBrowserFilterOption{
                 Id=LanguagesBrowserFilter.French,
                 Title_Ar="الفرنسية",
                 Title_En="French",
                 Title_Tr="French"
                },
                   new DoctorBrowserFilterOption{
                 Id=LanguagesBrowserFilter.Deutsch,
                 Title_Ar="الالمانية",
                 Title_En="Deutsch",
                 Title_Tr="Deutsch"
                },
                    new DoctorBrowserFilterOption{
                 Id=LanguagesBrowserFilter.Urdu,
                 Title_Ar="أوردو",
                 Title_En="Urdu",
                 Title_Tr="Urdu"
                },
                     new DoctorBrowserFilterOption{
                 Id=LanguagesBrowserFilter.Swedish,
                 Title_Ar="السويدانية",
                 Title_En="Swedish",
                 Title_Tr="Swedish"
                },
                      new DoctorBrowserFilterOption{
                 Id=LanguagesBrowserFilter.Hindi,
                 Title_Ar="الهندية",
                 Title_En="Hindi",
                 Title_Tr="Hindi"
                },
                       new DoctorBrowserFilterOption{
                 Id=LanguagesBrowserFilter.Spanish,
                 Title_Ar="الاسبانية",
                 Title_En="Spanish",
                 Title_Tr="Spanish"
                },
                        new DoctorBrowserFilterOption{
                 Id=LanguagesBrowserFilter.Italy,
                 Title_Ar="الايطالية",
                 Title_En="Italy",
                 Title_Tr="Italy"
                },
                         new DoctorBrowserFilterOption{
                 Id=LanguagesBrowserFilter.Russain,
                 Title_Ar="الروسية",
                 Title_En="Russain",
                 Title_Tr="Russain"
                },
                          new DoctorBrowserFilterOption{
                 Id=LanguagesBrowserFilter.Chinese,
                 Title_Ar="الصينية",
                 Title_En="Chinese",
                 Title_Tr="Chinese"
                },
                           new DoctorBrowserFilterOption{
                 Id=LanguagesBrowserFilter.Korean,
                 Title_Ar="الكورية",
                 Title_En="Korean",
                 Title_Tr="Korean"
                },
                           new DoctorBrowserFilterOption{
                 Id=LanguagesBrowserFilter.Japanese,
                 Title_Ar="اليابانية",
                 Title_En="Japanese",
                 Title_Tr="Japanese"
                },
            };
        }
    }
}
