/*
 * Checks a reservation against the mandatory-field settings and reports which required data is
 * missing. Two private passes build a list of MandatoryReservationField flags: one covers all
 * booked active rooms, the other a single room. The public methods turn that list into a
 * DORLELIOResult, either with each field's error-code text or, in ValidationSummary, as one
 * sentence listing the fields' own descriptions. The orderer is required without any setting,
 * while room number, market code and source code are checked only when an enabled setting asks for
 * them.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ReservationSettings;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.MasterDataModule.ReservationSettings;
using DORLELIO.Shared.Core.Extensions;

namespace DORLELIO.Shared.ReservationModule.Services;

public class ReservationValidator : Interfaces.IReservationValidator
{
    /// <summary>
    /// Missing fields are collected in order: orderer first, then one entry per enabled setting in
    /// the order the settings arrive. Example: an orderer is present, an enabled Marketcode setting
    /// meets no market code, and Sourcecode is false; the result is [MarketCode].
    /// </summary>
    private List<MandatoryReservationField> ValidateInternal(ReservationDTO reservation, IEnumerable<ReservationSettingsDTO> reservationSettings)
    {
        var errors = new List<MandatoryReservationField>();
        // An orderer object whose Id is the empty Guid counts as missing, the same as having no
        // orderer.
        if (reservation.Orderer == null || reservation.Orderer.Id == Guid.Empty)
        {
            errors.Add(MandatoryReservationField.Orderer);
        }

        // Only settings whose Category equals the MandatoryField enum name are read, compared
        // case-sensitively. Settings are not deduplicated, so two enabled entries with one
        // identifier add the field twice.
        foreach (var reservationSetting in reservationSettings.Where(x => x.Category.Equals(ReservationSettingCategory.MandatoryField.ToString())))
        {
            // Identifiers must match RoomNumber, Marketcode or Sourcecode exactly, including case;
            // any other identifier is ignored.
            switch (reservationSetting.Identifier)
            {
                case "RoomNumber":
                    // A disabled setting moves on to the next setting with nothing added.
                    if (!reservationSetting.BoolValue)
                    {
                        continue;
                    }
                    // Only rooms at status Booked or later are checked; one missing room number
                    // adds a single Room error, however many rooms lack it.
                    foreach (var reservationRoom in reservation.ActiveReservationRooms.Where(x => x.ReservationRoomStatus >= Core.Enums.ReservationModule.ReservationRoomStatus.Booked))
                    {
                        if (string.IsNullOrEmpty(reservationRoom.RoomNumber))
                        {
                            errors.Add(MandatoryReservationField.Room);
                            break;
                        }
                    }
                    break;

                case "Marketcode":
                    if (!reservationSetting.BoolValue)
                    {
                        continue;
                    }
                    if (!reservation.MarketCodeId.HasValue)
                    {
                        errors.Add(MandatoryReservationField.MarketCode);
                    }
                    break;

                case "Sourcecode":
                    if (!reservationSetting.BoolValue)
                    {
                        continue;
                    }
                    if (!reservation.SourceCodeId.HasValue)
                    {
                        errors.Add(MandatoryReservationField.SourceCode);
                    }
                    break;

                default:
                    break;
            }
        }

        return errors;
    }

    /// <summary>
    /// Same checks and order as the overload above, except that the room-number rule looks only at
    /// the active room with the given id.
    /// </summary>
    private List<MandatoryReservationField> ValidateInternal(ReservationDTO reservation, Guid reservationRoomId, IEnumerable<ReservationSettingsDTO> reservationSettings)
    {
        var errors = new List<MandatoryReservationField>();
        if (reservation.Orderer == null || reservation.Orderer.Id == Guid.Empty)
        {
            errors.Add(MandatoryReservationField.Orderer);
        }

        foreach (var reservationSetting in reservationSettings.Where(x => x.Category.Equals(ReservationSettingCategory.MandatoryField.ToString())))
        {
            switch (reservationSetting.Identifier)
            {
                case "RoomNumber":
                    if (!reservationSetting.BoolValue)
                    {
                        continue;
                    }
                    // SingleOrDefault throws if two rooms share the id, and gives null when none
                    // matches, which counts as a missing room number.
                    var reservationRoom = reservation.ActiveReservationRooms.SingleOrDefault(x => x.Id == reservationRoomId);
                    if (string.IsNullOrEmpty(reservationRoom?.RoomNumber))
                    {
                        errors.Add(MandatoryReservationField.Room);
                    }
                    break;

                case "Marketcode":
                    if (!reservationSetting.BoolValue)
                    {
                        continue;
                    }
                    if (!reservation.MarketCodeId.HasValue)
                    {
                        errors.Add(MandatoryReservationField.MarketCode);
                    }
                    break;

                case "Sourcecode":
                    if (!reservationSetting.BoolValue)
                    {
                        continue;
                    }
                    if (!reservation.SourceCodeId.HasValue)
                    {
                        errors.Add(MandatoryReservationField.SourceCode);
                    }
                    break;

                default:
                    break;
            }
        }

        return errors;
    }

    /// <summary>
    /// Turns the collected fields into error-code texts: no fields gives Success, otherwise one
    /// Fail carries every message.
    /// </summary>
    public DORLELIOResult Validate(ReservationDTO reservation, IEnumerable<ReservationSettingsDTO> reservationSettings)
    {
        // Select is lazy over the already built list, so Any maps the first field and ToArray maps
        // all of them again.
        var errorMessages = ValidateInternal(reservation, reservationSettings).Select(x => x.GetErrorMessage());
        if (!errorMessages.Any())
        {
            return DORLELIOResult.Success();
        }
        return DORLELIOResult.Fail(errorMessages.ToArray());
    }

    /// <summary>
    /// Room-scoped Validate: the same result shape, but room numbers are checked only for
    /// reservationRoomId.
    /// </summary>
    public DORLELIOResult Validate(ReservationDTO reservation, Guid reservationRoomId, IEnumerable<ReservationSettingsDTO> reservationSettings)
    {
        var errorMessages = ValidateInternal(reservation, reservationRoomId, reservationSettings).Select(x => x.GetErrorMessage());
        if (!errorMessages.Any())
        {
            return DORLELIOResult.Success();
        }
        return DORLELIOResult.Fail(errorMessages.ToArray());
    }

    /// <summary>
    /// Builds a single combined message instead of one message per field, using the
    /// whole-reservation pass.
    /// </summary>
    public DORLELIOResult ValidationSummary(ReservationDTO reservation, IEnumerable<ReservationSettingsDTO> reservationSettings)
    {
        // Uses each enum value's own description through GetDescription, not the error-code texts
        // used by Validate.
        var errorMessages = ValidateInternal(reservation, reservationSettings).Select(x => x.GetDescription());
        if (!errorMessages.Any())
        {
            return DORLELIOResult.Success();
        }
        // Every missing field goes into one failure message: the fixed lead-in followed by the
        // descriptions joined with ", ". For example, a missing orderer and a missing market code
        // produce two descriptions separated by a comma.
        return DORLELIOResult.Fail($"Folgende Daten fehlen, um die Reservierung zu vervollständigen: {string.Join(", ", errorMessages)}");
    }
}
