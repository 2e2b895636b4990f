namespace DORLELIO.Shared.Core.DTOs.DashboardModule;

/// <summary>
/// What a check-in still lacks: a room, the registration form, both, or nothing (CheckInDTO.Status).
/// </summary>
public enum CheckInStatus
{
    Unknown = 0,
    RoomAndRegistrationMissing = 1,
    RoomMissing = 2,
    RegistrationFormMissing = 3,
    Complete = 4
}
