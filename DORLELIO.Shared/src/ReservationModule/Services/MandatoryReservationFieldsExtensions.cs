/*
 * Maps each mandatory-field flag to the description text of its matching reservation-module error
 * code, which ReservationValidator.Validate uses as its failure messages.
 */
using DORLELIO.Shared.Core.Extensions;

namespace DORLELIO.Shared.ReservationModule.Services;

public static class MandatoryReservationFieldsExtensions
{
    public static string GetErrorMessage(this MandatoryReservationField field)
    {
        // Room maps to the room-number error. Any value not listed yields an empty string, which
        // Validate would then place in its failure as a blank message.
        return field switch
        {
            MandatoryReservationField.MarketCode => DORLELIO.Shared.Core.ErrorCodes.ReservationModule.ReservationModuleErrors.MarketCodeIsMissing.GetDescription(),
            MandatoryReservationField.SourceCode => DORLELIO.Shared.Core.ErrorCodes.ReservationModule.ReservationModuleErrors.SourceCodeIsMissing.GetDescription(),
            MandatoryReservationField.Orderer => DORLELIO.Shared.Core.ErrorCodes.ReservationModule.ReservationModuleErrors.OrdererIsMissing.GetDescription(),
            MandatoryReservationField.Room => DORLELIO.Shared.Core.ErrorCodes.ReservationModule.ReservationModuleErrors.RoomNumberIsMissing.GetDescription(),
            _ => string.Empty,
        };
    }
}
