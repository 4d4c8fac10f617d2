/*
 * Explicit values: Default is 0 and InstantConsultationCard is 1.
 */
namespace Zaldazo.Droid.Core;

public enum GradientCardCellType
{
    Default = 0,
    InstantConsultationCard = 1
}
