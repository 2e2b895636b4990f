/*
 * Categories of registration data that can be mapped, implicitly numbered from Guesttype = 0 to
 * Discount = 8.
 */
namespace DORLELIO.Shared.Core.Enums.RegistrationModule
{
    public enum RegistrationMappingType
    {
        Guesttype,
        Contact,
        ReasonForTravel,
        Salutation,
        ContributionType,
        ArrivalType,
        PersonGroup,
        Country,
        Discount
    }
}
