/*
 * Pairs a dispatch type with the reason an email was not generated.
 */
using DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record WhyHasThisEmailNotBeenGeneratedReasonDTO(DispatchType DispatchType, string Reason);
