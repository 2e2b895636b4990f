/*
 * Contact file proxy: the generic IEntityProxy contract over ContactFileDTO, adding nothing.
 */
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.AddressModule.Interfaces.Contacts;

public interface IContactFileProxy : IEntityProxy<ContactFileDTO>
{
}
