using System;

namespace Zaldazo.Mobile.Foundation
{
    public static class DateTimeHelper
    {
        public static string GetAge(DateTime bday)
        {
            DateTime today = DateTime.Today;
            // Calculate the age.
            var age = today.Year - bday.Year;

            // Subtract a year if the birthday has not come yet this year
            if (bday > today.AddYears(-age)) age--;

            return age.ToString();
        }
    }
}
