using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.ClientSettings;
using DORLELIO.Shared.Core.DTOs.AutomaticItemBookingRuleModule;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Nations;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Salutations;
using DORLELIO.Shared.Core.Enums;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Registration
{
    /// <summary>
    /// Carries everything the registration form page needs in one object. Only
    /// CustomConactFieldSettings and IsOrdererLink have initializers; every other reference
    /// property stays null until it is assigned. CustomConactFieldSettings starts as an empty
    /// dictionary, so lookups work without a null check. IsOrdererLink defaults to true, so a
    /// sender that never sets it still shows the orderer email as a link. Keys of
    /// CustomConactFieldSettings must match keys of the client localization texts.
    /// </summary>
    public class RegistrationFormPageInformationDTO
    {
        /// <summary>
        /// Kurzinformationen zum Hotel
        /// </summary>
        public HotelInformationSummaryDTO HotelInformationSummary { get; set; }

        /// <summary>
        /// Reservierungsdaten für das Formular
        /// </summary>
        public RegistrationFormReservationDTO Reservation { get; set; }

        /// <summary>
        /// Hotelinformationen
        /// </summary>
        public HotelInformationDTO HotelInformation { get; set; }

        /// <summary>
        /// Liste der verfügbaren Zimmerkategorien
        /// </summary>
        public IEnumerable<RoomCategoryDTO> RoomCategories { get; set; }

        /// <summary>
        /// Liste der verfügbaren Anreden
        /// </summary>
        public List<SalutationDTO> Salutations { get; set; }

        /// <summary>
        /// Liste der verfügbaren Nationen
        /// </summary>
        public List<NationDTO> Nations { get; set; }

        /// <summary>
        /// Liste der verfügbare Group Codes
        /// </summary>
        public List<ChargeGroupOverviewDTO> ChargeGroups { get; set; }

        /// <summary>
        /// Liste der Contact fields
        /// </summary>
        public List<ContactFieldSettingDTO> ContactFieldSettings { get; set; }

        /// <summary>
        /// Formular Einstellungen.
        /// </summary>
        public RegistrationFormSettingsDTO RegistrationFormSettingsDTO { get; set; }

        /// <summary>
        /// Einstellungen des Gastkontos.
        /// </summary>
        public GuestAccountSettingsDTO GuestAccountSettings { get; set; }

        /// <summary>
        /// Quelle anfrage. Zu verwenden für localization.
        /// </summary>
        public RequestSource RequestSource { get; set; }

        /// <summary>
        /// Whether the panel where the orderer data can be set is editable
        /// </summary>
        public bool OrdererEditable { get; set; }

        /// <summary>
        /// Dictionary with the settings for the text displayed on the custom contact fields
        /// "rule identifier" - "Settings" 
        /// "rule identifier" must correspond to a key that is in the text for display of a specific tab in the localization file in client.
        /// </summary>
        public Dictionary<string, CustomContactFieldDisplaySettings> CustomConactFieldSettings { get; set; } = new Dictionary<string, CustomContactFieldDisplaySettings>();

        /// <summary>
        /// Whether the orderer email shows as a link to the details of the orderer
        /// </summary>
        public bool IsOrdererLink { get; set; } = true;
    }
}
