/*
 * Holds one kiosk client's settings as plain settable properties with no logic of its own.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.MarketCodes;
using DORLELIO.Shared.Core.Enums.AdminstrationModule.ClientSettings;
using DORLELIO.Shared.Core.Enums.AdminstrationModule.KioskNotificationEvents;
using DORLELIO.Shared.Core.Enums.PricingSystem;

namespace DORLELIO.Shared.Core.DTOs.AdminstrationModule.ClientSettings.KioskClientSettings
{
    public class KioskEntitySettingsDTO
    {
        public string? WelcomeText { get; set; }
        /// <summary>
        /// This is a non-nullable enum, so it holds the enum's zero value until assigned; the same
        /// is true of the other enum properties here.
        /// </summary>
        public KioskSettingLanguage Languages { get; set; }
        public bool ShowHotelLogo { get; set; }
        /// <summary>
        /// Null means no start time is set; it pairs with WalkinUntil.
        /// </summary>
        public DateTime? WalkinFrom { get; set; }
        public DateTime? WalkinUntil { get; set; }
        public string? EmergencyPhoneNumber { get; set; }
        /// <summary>
        /// Being a decimal, this can hold fractional days, such as 0.5.
        /// </summary>
        public decimal? MasterDataCachingTimeSpanInDays { get; set; }
        public Guid? PaymentTerminalId { get; set; }
        /// <summary>
        /// Defaults to 45 unless assigned, the only property here given an initial value.
        /// </summary>
        public int SecondsUntilTerminationOfReservationProcess { get; set; } = 45;
        public DateTime? ShowOnlyCheckinableCategoriesFrom { get; set; }
        public DateTime? ShowOnlyCheckinableCategoriesUntil { get; set; }
        public KioskReservationSearchField ReservationSearchFields { get; set; }
        public KioskCheckinSearchField CheckinSearchFields { get; set; }
        public Guid? EncoderId { get; set; }
        public string? RegistrationCode { get; set; }
        /// <summary>
        /// It is never initialized, so it stays null rather than empty until assigned.
        /// </summary>
        public List<MarketCodeDTO>? MarketCodes { get; set; }
        public string? KioskName { get; set; }
        public string? NotificationEmail { get; set; }
        public AssignedBedType BedTypes { get; set; }
        public KioskModeNotificationEvent KioskModeNotificationEvents { get; set; }
        public KeyCardNotificationEvent KeyCardNotificationEvents { get; set; }
    }
}
