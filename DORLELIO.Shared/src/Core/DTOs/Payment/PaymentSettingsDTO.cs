/*
 * Payment settings, transferred as a subtype of EntityDTO.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.Payment;

public class PaymentSettingsDTO : EntityDTO
{
}
