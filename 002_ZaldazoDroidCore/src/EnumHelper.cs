/*
 * Extends any enum value to return the text of its DescriptionAttribute, falling back to the
 * value's ToString name when no attribute exists or the lookup fails.
 */
using System;

namespace Zaldazo.Droid.Core
{
    public static class EnumHelper
    {
        public static string Description(this Enum enumVal)
        {
           
            try
            {
                // A combined flags value names no single member, so memInfo[0] throws, the
                // exception is logged and ToString is returned.
                var memInfo = enumVal.GetType().GetMember(enumVal.ToString());
                var attributes = memInfo[0].GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
                var description = (System.ComponentModel.DescriptionAttribute) (attributes.Length > 0 ? attributes[0] : null);

                if (description != null)
                {
                    return description.Description;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex); ;
            }

            return enumVal.ToString();
        }
    }
}
