using DORLELIO.Shared.Core.DTOs.AccountingModule.Currencies;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Nations;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.HotelInformations
{
    /// <summary>
    /// Proxy for hotel information, adding hotel availability, per-hotel currency and nation
    /// lookups, and a test mail.
    /// </summary>
    public interface IHotelInformationProxy : IEntityProxy<HotelInformationDTO>
    {
        /// <summary>
        /// A null cultureCode leaves the language choice to the implementation.
        /// </summary>
        Task<List<HotelInformationDTO>> GetAvailableHotels(string? cultureCode = null);

        /// <summary>
        /// Saves the hotel information object defined by <paramref name="entityDTO"/> in DORLELIO.Data.Persistence.
        /// <para/>
        /// If at least one of localized properties which was present in <paramref name="entityDTO"/> is absent in the updated representation,
        /// the corresponding property of the stored hotel information will remain unchanged. This is because the DTO has not enough information to
        /// track the omitted properties, and there is no life requirement to do it in the context of the major use
        /// case - backoffice user editing just one translation at a time.
        /// </summary>
        Task<HotelInformationDTO> SaveAsync(HotelInformationDTO entityDTO, string? cultureCode = null);


        /// <summary>
        /// Each of these lookups is keyed by the hotel id, not by a culture.
        /// </summary>
        Task<CurrencyDTO> GetCurrencyAsync(Guid hotelId);

        Task<NationDTO> GetNationAsync(Guid hotelId);

        /// <summary>
        /// Returns a DORLELIOResult rather than throwing, so callers must inspect the result to learn
        /// whether sending worked.
        /// </summary>
        Task<DORLELIOResult> SendTestmail(Guid hotelId);

    }
}
