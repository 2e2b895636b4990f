/*
 * Proxy for contact field settings. It saves a setting, fetches one setting by a field type given
 * as a string, and lists the available request sources.
 */
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.AddressModule.Interfaces.Contacts
{
	public interface IContactFieldSettingProxy : IEntityProxy<ContactFieldSettingDTO>
	{
        Task<ContactFieldSettingDTO> SaveAsync(ContactFieldSettingDTO contactFieldSetting, string cultureCode = null);

        Task<ContactFieldSettingDTO> GetContactFieldSettingByFieldType(string fieldType);

        Task<List<RequestSource>> GetRequestSourcesAsync();
    }
}
