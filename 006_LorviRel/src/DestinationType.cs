/*
 * Values start at 1, so default(DestinationType), which is 0, names no direction.
 */
namespace LorviRel;

public enum DestinationType
{
    Incoming = 1,
    Outgoing = 2,
    System =3,
}
