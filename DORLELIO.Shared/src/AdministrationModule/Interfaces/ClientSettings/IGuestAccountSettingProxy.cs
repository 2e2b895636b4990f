/*
 * Proxy for guest account settings. SaveAsync stores a settings DTO, and GetForHotelIdAsync
 * fetches a single settings object for a hotel, optionally with its references loaded.
 */
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.ClientSettings;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Threading.Tasks;

namespace DORLELIO.Shared.AdministrationModule.Interfaces.ClientSettings
{
	public interface IGuestAccountSettingProxy : IEntityProxy<GuestAccountSettingsDTO>
	{
		Task<GuestAccountSettingsDTO> SaveAsync(GuestAccountSettingsDTO settingsDTO, string cultureCode = null);

		Task<GuestAccountSettingsDTO> GetForHotelIdAsync(Guid hotelId, bool loadReferences = false, string cultureCode = null);
	}
}
