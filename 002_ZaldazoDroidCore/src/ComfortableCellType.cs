/*
 * Two cell kinds; an unset field holds ComfortableDefault, value 0.
 */
namespace Zaldazo.Droid.Core;

public enum ComfortableCellType
{
    ComfortableDefault,
    ComfortableClinicAndHospotal    
}
