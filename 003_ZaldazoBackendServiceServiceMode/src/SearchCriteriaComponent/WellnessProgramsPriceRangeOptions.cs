/*
 * Builds five wellness-program price bands whose currency depends on the country id passed in: BHD
 * bands for one id and SAR bands for every other id.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel.SearchCriteriaComponent
{
    public class WellnessProgramsPriceRangeOptions : BrowserFilterCriteria
    {
        public WellnessProgramsPriceRangeOptions(int countryId)
        {
            // Only country id 23 takes this branch, with bands 0–20, 20–50, 50–100, 100–150 and
            // above 150.
            if (countryId == 23)
            {
                // Adjacent bands share an endpoint: 20 is both the first band's Max and the second
                // band's Min. Whether a price of exactly 20 falls in one band or both is left to
                // the code applying Min and Max. The last band sets no Max.
                Options = new List<DoctorBrowserFilterOption>
            {
                new WellnessProgramsPriceRangeOption{Title_Ar="< 20 د.ب", Title_En="< 20 BHD",Title_Tr="< 20 BHD", Min= 0, Max=20},
                new WellnessProgramsPriceRangeOption{Title_Ar="20 - 50 د.ب", Title_En="20 - 50 BHD",Title_Tr="20 - 50 BHD", Min=20,Max=50 },
                new WellnessProgramsPriceRangeOption{Title_Ar="50 - 100 د.ب", Title_En="50 - 100 BHD",Title_Tr="50 - 100 BHD", Min=50,Max=100 },
                new WellnessProgramsPriceRangeOption{Title_Ar="100 - 150 د.ب", Title_En="100 - 150 BHD",Title_Tr="100 - 150 BHD" ,Min=100, Max=150},
                new WellnessProgramsPriceRangeOption{Title_Ar="> 150  د.ب", Title_En="> 150 BHD",Title_Tr="> 150 BHD", Min=150},
            };
            }
            else
            {
                // Any other id, including 0, gets SAR bands with bounds ten times the BHD ones,
                // running from 0–200 up to above 1500.
                Options = new List<DoctorBrowserFilterOption>
            {
                new WellnessProgramsPriceRangeOption{Title_Ar="< 200 ر.س", Title_En="< 200 SAR",Title_Tr="< 200 SAR", Min= 0, Max=200},
                new WellnessProgramsPriceRangeOption{Title_Ar="200 - 500 ر.س", Title_En="200 - 500 SAR",Title_Tr="200 - 500 SAR", Min=200,Max=500 },
                new WellnessProgramsPriceRangeOption{Title_Ar="500 - 1000 ر.س", Title_En="500 - 1000 SAR",Title_Tr="500 - 1000 SAR", Min=500,Max=1000 },
                new WellnessProgramsPriceRangeOption{Title_Ar="1000 - 1500 ر.س", Title_En="1000 - 1500 SAR",Title_Tr="1000 - 1500 SAR" ,Min=1000, Max=1500},
                new WellnessProgramsPriceRangeOption{Title_Ar="> 1500  ر.س", Title_En="> 1500 SAR",Title_Tr="> 1500 SAR", Min=1500},
            };

            }
        }
       
    }
}
