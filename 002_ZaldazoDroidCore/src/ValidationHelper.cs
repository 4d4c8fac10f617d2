/*
 * String checks and transforms for form input: mobile number normalisation and validity, email
 * syntax, name characters, password length and emoji, and masking of mobiles and emails for
 * display. It also holds a profile completeness check and a helper that wraps values as Java
 * objects. Most methods catch every exception, log it through Logger and return a fixed fallback
 * instead of throwing; NormalizeMobileNumber throws only when asked to, and ContainsEmoji lets
 * exceptions propagate. The two mobile checks use different length ranges: isValidMobileNumber
 * accepts 7 to 15 characters, and checkIsMobileNumber accepts 7 to 14 after removing plus signs.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Net.Mail;
using Java.Util;

namespace Zaldazo.Droid.Core
{
       public static class ValidationHelper
       {
              /// <summary>
              /// create a function to Normalize mobile
              /// </summary>
              public static string NormalizeMobileNumber(this string enteredMobile, bool startWithPlus = false, bool startWithoutZero = true, bool throwExceptionIfInvalid = false)
              {
                     string _NormalizedMobile = enteredMobile;

                     try
                     {

                            // All leading zeros are stripped, not just one. "00971501234567"
                            // becomes "971501234567", and with startWithPlus it becomes
                            // "+971501234567".
                            if (startWithoutZero && _NormalizedMobile.StartsWith("0", StringComparison.Ordinal))
                                   _NormalizedMobile = _NormalizedMobile.TrimStart("0".ToCharArray());
                            if (startWithPlus)
                                   _NormalizedMobile = _NormalizedMobile.Insert(0, "+");

                     }
                     catch (Exception ex)
                     {
                            // A null input fails in StartsWith or Insert and is only logged. The
                            // null then reaches the check below, which returns false for it, so
                            // the method throws when throwExceptionIfInvalid is set and otherwise
                            // returns null.
                            Logger.LogException(ex);
                     }

                     // The check runs on the normalized value; checkIsMobileNumber removes "+", so
                     // the added prefix does not affect the result.
                     if (throwExceptionIfInvalid && !checkIsMobileNumber(_NormalizedMobile))
                            throw new FormatException(Globalization.LocalizedString("InvalidMobileNumberFormat"));

                     return _NormalizedMobile;
              }

              /// <summary>
              /// create a function to validation for mobile number
              /// </summary>

              public static Boolean isValidMobileNumber(string enteredLocalMobile)
              {
                     try
                     {
                            string mobileN = string.Empty;
                            mobileN = enteredLocalMobile.Trim();
                            // Only ASCII digits are allowed after trimming. An empty string
                            // matches the pattern but fails the length check, which accepts 7 to
                            // 15 characters.
                            if (!Regex.IsMatch(mobileN, @"^[0-9]*$"))
                            {
                                   return false;
                            }
                            if (mobileN.Length > 15 || mobileN.Length < 7)
                            {
                                   return false;
                            }
                            return true;
                     }
                     catch (Exception ex)
                     {
                            Logger.LogException(ex);
                            return true;
                     }
              }

              public static bool checkIsMobileNumber(string enteredLocalMobile)
              {
                     try
                     {
                            string message = enteredLocalMobile.Trim();
                            // Every "+" is removed, not just a leading one. The rest must parse as
                            // a long and be 7 to 14 characters long; for example, "+971501234567"
                            // leaves 12 digits and passes, while a 15-digit number fails.
                            message = message.Replace("+", "");
                            bool isDigit = long.TryParse(message, out _);
                            return !(message.Length <= 6 || message.Length >= 15) && isDigit;
                     }
                     catch (Exception ex)
                     {
                            Logger.LogException(ex);
                            return false;
                     }
              }

              public static bool checkIsEmailAddress(string enteredLocalEmail)
              {
                     try
                     {
                            string email = enteredLocalEmail.Trim();
                            // A trailing dot is rejected before parsing.
                            if (email.EndsWith("."))
                            {
                                   return false;
                            }else{
                                   MailAddress mailAddress = new MailAddress(email);

                              	return mailAddress.Address == email;

                            }
         
                     }
                     catch (Exception ex)
                     {
                            Logger.LogException(ex);
                            return false;
                     }

              }

              public static string maskSecureData(string enteredLocalData, bool isMobile)
              {
                     string mailMaskedData = "";
                     try
                     {
                            // Null or empty input returns an empty string.
                            if (String.IsNullOrEmpty(enteredLocalData)) return mailMaskedData;

                            string data = enteredLocalData.Trim();

                            // Stars replace half the characters and a quarter is kept at each end.
                            // "0501234567" has halfLength 5, giving "05" plus 5 stars plus "67",
                            // that is "05*****67". The result can be shorter than the input: "ab"
                            // becomes "*" and a single character becomes empty.
                            int halfLength = data.Length / 2;
                            string domain = "";
                            if (!isMobile && enteredLocalData.Contains("@"))
                            {
                                   domain = data.Substring(data.IndexOf("@"));
                                   data = data.Substring(0, data.IndexOf("@"));
                                   halfLength = data.Length / 2;
                            }

                            mailMaskedData = data.Substring(0, halfLength / 2);
                            for (int i = 0; i < halfLength; i++)
                                   mailMaskedData += "*";
                            mailMaskedData += data.Substring((data.Length - halfLength / 2), halfLength / 2);
                            if (!isMobile)
                                   mailMaskedData += domain;
                            return mailMaskedData;
                     }
                     catch (Exception ex)
                     {
                            Logger.LogException(ex);
                            return mailMaskedData;
                     }
              }

              public static Java.Lang.Object ToJavaObject<TObject>(this TObject value)
              {
              
                     // Null references give null; a value type is always wrapped, even its default
                     // value such as 0.
                     if (Equals(value, default(TObject)) && !typeof(TObject).IsValueType)
                     {
                            return null;
                     }

                     return new JavaHolder(value);
              }
              public static bool IsDataCompleted()
              {
                     try
                     {
                            // Complete means that Gender, FullName and Age on CurrentUser are all
                            // non-empty; any exception counts as incomplete.
                            if(string.IsNullOrEmpty(CurrentUser.Gender)||string.IsNullOrEmpty(CurrentUser.FullName)||string.IsNullOrEmpty(CurrentUser.Age))
                            {
                                    return false;
                            }
                            else
                            {
                                   return true;
                            }
                     }
                     catch (Exception ex)
                     {
                            Logger.LogException(ex);
                            return false;
                     }
              }


              public static bool ValidateString(string inputText)
              {
                     bool IsCorrectString = false;
                     try
                     {
                            // The Arabic pattern uses *, so an empty string passes, while the
                            // Latin pattern needs at least one letter. Letters and spaces must all
                            // come from one script, so a name mixing Latin and Arabic letters
                            // fails. ASCII digits fail. Null input throws and yields false.
                            bool IsMatchingArabicFirstName = Regex.IsMatch(inputText, @"^[\u0600-\u06FF\s]*$");
                            bool IsMatchingEnglishFirstName = Regex.IsMatch(inputText, @"^[a-zA-Z\s]+$");
                            if (IsMatchingArabicFirstName || IsMatchingEnglishFirstName)
                            {
                                   IsCorrectString = true;
                            }
                            else
                            {
                                   IsCorrectString = false;
                            }

                            return IsCorrectString;
                     }
                     catch (Exception ex)
                     {
                            Logger.LogException(ex);
                            return IsCorrectString;
                     }
              }


              public static bool ContainsEmoji(string text)
              {
                     // \p{Cs} matches UTF-16 surrogate code units, so any character outside the
                     // Basic Multilingual Plane counts; that covers most emoji, but symbols inside
                     // the plane do not match. Null text throws here.
                     var regex = new Regex(@"\p{Cs}");
                     return regex.IsMatch(text);
              }

              public static bool IsValidPassword(string password)
              {
                     try
                     {
                            // Length is counted in UTF-16 units and must be 8 to 16. Null input is
                            // caught and returns false.
                            if ((password.Length > 16 || password.Length < 8))
                                   return false;
                            if (ContainsEmoji(password))
                                   return false;
                            return true;
                     }
                     catch (Exception ex)
                     {
                            Logger.LogException(ex);
                            return false;
                     }
              }
       }
}
