/*
 * Reservation or invoice mode; NotSet (0) is the default value.
 */
namespace DORLELIO.Shared.Core.Enums.Shared
{
    public enum PostmanMode
    {
        NotSet = 0,
        Reservation = 1,
        Invoice = 2
    }
}
