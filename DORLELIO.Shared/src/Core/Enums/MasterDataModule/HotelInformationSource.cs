/*
 * Input source of hotel information: registration form or guest app.
 */
namespace DORLELIO.Shared.Core.Enums.MasterDataModule;
/// <summary>
/// Eingabequelle
/// </summary>
public enum HotelInformationSource
{
    RegistrationForm,
    GuestApp,
}
