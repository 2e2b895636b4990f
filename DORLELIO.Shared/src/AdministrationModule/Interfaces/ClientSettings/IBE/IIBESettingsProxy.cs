using DORLELIO.Shared.Core.DTOs.AdminstrationModule.ClientSettings.IBE;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.ClientSettings.OfferManagerSettings;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Threading.Tasks;

namespace DORLELIO.Shared.AdministrationModule.Interfaces.ClientSettings.IBE
{
	/// <summary>
	/// Proxy for booking-engine settings, one per hotel.
	/// </summary>
	public interface IIBESettingsProxy : IEntityProxy<IBESettingsDTO>
	{
		Task<IBESettingsDTO> SaveAsync(IBESettingsDTO settingsDTO, string cultureCode = null);

		Task<IBESettingsDTO> GetForHotelIdAsync(Guid hotelId, bool loadReferences = false, string cultureCode = null);

		/// <summary>
		/// Checks whether the settings name is already in use. The outcome and any message come
		/// back in the DORLELIOResult.
		/// </summary>
		Task<DORLELIOResult<string>> CheckNameExists(IBESettingsDTO entityDTO, string cultureCode = null);
	}
}
