/*
 * Declares a store for master data DTOs, plus a device id, a reservation check and a development
 * switch. Most entity kinds share one shape: a nullable list getter, a nullable lookup by Guid id,
 * a setter for the whole list, a setter for one item, a remove by id and a truncate. Hotel
 * informations have no remove method, and product groups have no truncate. Because the getters
 * return nullable types, a caller must handle null before it uses the data.
 */
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Nations;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Currencies;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Equipments;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ChildLevels;
using DORLELIO.Shared.Core.DTOs.PricingSystem.Packages;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.CancellationPolicies;
using DORLELIO.Shared.Core.DTOs.PricingSystem.RateTemplates;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ReservationSettings;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ProductGroups;

namespace DORLELIO.Shared.Core.Interfaces;

/// <summary>
/// Ids are Guid values throughout. The lookups and the Remove methods take the same kind of key, so
/// an id read from a stored DTO can be passed straight back.
/// </summary>
public interface ISessionDataService
{
    #region DevOnly
    /// <summary>
    /// This member sits in the DevOnly region. It takes no arguments and returns one bool, so the
    /// flag applies to the whole service rather than to a single entity kind.
    /// </summary>
    bool GetDevDoNotUseSessionDataService();
    #endregion

    #region Reservation

    /// <summary>
    /// It takes a whole ReservationDTO and returns nothing. The only other member in this region
    /// that reads reservation data is ReservationHasChanges, and it gives back only a bool, so the
    /// stored reservation itself cannot be read back.
    /// </summary>
    void SetPreSavedReservation(ReservationDTO reservationDTO);
    bool ReservationHasChanges(ReservationDTO reservation);

    #endregion

    #region DeviceId
    /// <summary>
    /// The device id is one Guid. GetDeviceId returns a non-nullable Guid, so an unset id cannot be
    /// signalled by null the way the entity getters can.
    /// </summary>
    void SetDeviceId(Guid deviceId);
    Guid GetDeviceId();
    #endregion
    #region HotelInformationDTOs

    /// <summary>
    /// The nullable return lets an implementation report that nothing is stored as null, which is
    /// separate from an empty list. Callers must check for both.
    /// </summary>
    List<HotelInformationDTO>? GetHotelInformations();
    /// <summary>
    /// This is a lookup by Guid. The nullable result covers an id that is not present.
    /// </summary>
    HotelInformationDTO? GetHotelInformation(Guid id);
    /// <summary>
    /// The list setter takes a whole collection, while SetHotelInformation takes a single DTO.
    /// Whether the single setter adds an item or replaces one is left to the implementation.
    /// </summary>
    void SetHotelInformations(List<HotelInformationDTO> hotelInformationDTOs);
    void SetHotelInformation(HotelInformationDTO hotelInformationDTO);
    /// <summary>
    /// Hotel informations have a truncate but no remove by id. To drop one entry, a caller must set
    /// the list again through SetHotelInformations.
    /// </summary>
    void TruncateHotelInformations();
    #endregion
    #region RoomCategoryDTOs

    List<RoomCategoryDTO>? GetRoomCategories();
    RoomCategoryDTO? GetRoomCategory(Guid id);
    void SetRoomCategories(List<RoomCategoryDTO> roomCategories);
    void SetRoomCategory(RoomCategoryDTO roomCategory);
    void TruncateRoomCategories();
    /// <summary>
    /// Removal takes only the entity's Guid, not the DTO, so a caller needs just the id.
    /// </summary>
    void RemoveRoomCategory(Guid entityId);
    #endregion
    #region NationDTOs

    List<NationDTO>? GetNations();
    NationDTO? GetNation(Guid id);
    void SetNations(List<NationDTO> nations);
    void SetNation(NationDTO nation);
    void TruncateNations();
    void RemoveNation(Guid entityId);
    #endregion
    #region CurrencyDTOs

    List<CurrencyDTO>? GetCurrencies();
    CurrencyDTO? GetCurrency(Guid id);
    void SetCurrencies(List<CurrencyDTO> currencies);
    void SetCurrency(CurrencyDTO currency);
    void TruncateCurrencies();
    void RemoveCurrency(Guid entityId);
    #endregion

    #region CustomFields

    #region EquipmentDTOs

    /// <summary>
    /// Everything from here through product groups sits inside the nested CustomFields region.
    /// These members follow the same get, lookup, set, remove and truncate shape as the kinds
    /// above.
    /// </summary>
    List<EquipmentDTO>? GetEquipments();
    EquipmentDTO? GetEquipment(Guid id);
    void SetEquipments(List<EquipmentDTO> equipments);
    void SetEquipment(EquipmentDTO equipment);
    void RemoveEquipment(Guid entityId);
    void TruncateEquipments();
    #endregion
    #region ChildLevelDTOs

    List<ChildLevelDTO>? GetChildLevels();
    ChildLevelDTO? GetChildLevel(Guid id);
    void SetChildLevels(List<ChildLevelDTO> childLevels);
    void SetChildLevel(ChildLevelDTO childLevel);
    void RemoveChildLevel(Guid entityId);
    void TruncateChildLevels();
    #endregion
    #region PackageDTO

    List<PackageDTO>? GetPackages();
    PackageDTO? GetPackage(Guid id);
    void SetPackages(List<PackageDTO> packages);
    void SetPackage(PackageDTO package);
    void RemovePackage(Guid entityId);
    void TruncatePackages();
    #endregion
    #region RoomDTOs

    List<RoomDTO>? GetRooms();
    RoomDTO? GetRoom(Guid id);
    void SetRooms(List<RoomDTO> rooms);
    void SetRoom(RoomDTO room);
    void RemoveRoom(Guid entityId);
    void TruncateRooms();
    #endregion
    #region CancellationPolicies

    List<CancellationPolicyDTO>? GetCancellationPolicies();
    CancellationPolicyDTO? GetCancellationPolicy(Guid id);
    void SetCancellationPolicies(List<CancellationPolicyDTO> cancellationPolicies);
    void SetCancellationPolicy(CancellationPolicyDTO cancellationPolicy);
    void RemoveCancellationPolicy(Guid entityId);
    void TruncateCancellationPolicies();
    #endregion
    #region RateTemplates

    List<RateTemplateDTO>? GetRateTemplates();
    RateTemplateDTO? GetRateTemplate(Guid id);
    void SetRateTemplates(List<RateTemplateDTO> rateTemplates);
    void SetRateTemplate(RateTemplateDTO rateTemplate);
    void RemoveRateTemplate(Guid entityId);
    void TruncateRateTemplates();
    #endregion
    #region ReservationSettingsDTOs

    List<ReservationSettingsDTO>? GetReservationSettings();
    ReservationSettingsDTO? GetReservationSetting(Guid id);
    void SetReservationSettings(List<ReservationSettingsDTO> reservationSettings);
    void SetReservationSetting(ReservationSettingsDTO reservationSetting);
    void RemoveReservationSetting(Guid entityId);
    void TruncateReservationSettings();
    #endregion
    #region ContactFieldSettings

    List<ContactFieldSettingDTO>? GetContactFieldSettings();
    ContactFieldSettingDTO? GetContactFieldSetting(Guid id);
    void SetContactFieldSetting(ContactFieldSettingDTO contactFieldSetting);
    void SetContactFieldSettings(List<ContactFieldSettingDTO> contactFieldSettings);
    void RemoveContactFieldSetting(Guid entityId);
    void TruncateContactFieldSettings();
    #endregion
    #region ProductGroups
    List<ProductGroupDTO>? GetProductGroups();
    ProductGroupDTO? GetProductGroup(Guid id);
    void SetProductGroups(List<ProductGroupDTO> productGroups);
    void SetProductGroup(ProductGroupDTO productGroup);
    /// <summary>
    /// Product groups can be removed one by one but have no truncate. The whole list can only be
    /// replaced through SetProductGroups.
    /// </summary>
    void RemoveProductGroup(Guid entityId);
    #endregion


    #endregion
}
