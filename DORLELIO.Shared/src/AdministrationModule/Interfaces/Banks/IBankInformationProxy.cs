/*
 * Bank information proxy: the generic IEntityProxy contract over BankInformationDTO, adding
 * nothing.
 */
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Banks;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.AdministrationModule.Interfaces.Banks;

public interface IBankInformationProxy : IEntityProxy<BankInformationDTO>
{
}
