namespace DORLELIO.Shared.Core.Enums.DashboardModule;

/// <summary>
/// What a check-in still lacks: the room, the registration form, both or nothing.
/// </summary>
public enum CheckInStatus
{
    Unknown,
    RoomAndRegistrationMissing,
    RoomMissing,
    RegistrationFormMissing,
    Complete
}
