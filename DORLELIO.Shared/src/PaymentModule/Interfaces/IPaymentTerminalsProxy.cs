/*
 * Proxy contract for payment terminals, adding nothing to the entity proxy.
 */
using DORLELIO.Shared.Core.DTOs.Payment;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.PaymentModule.Interfaces;

public interface IPaymentTerminalsProxy : IEntityProxy<PaymentTerminalDTO>
{
}
