/*
 * Keeps an in-memory cache of hotel master-data lists, plus a device id and a JSON snapshot of one
 * reservation, inside a single service instance. For each entity kind, a bulk setter replaces the
 * whole list and a single-item setter does an upsert by Id. A remover drops one item by Id, and a
 * truncate method swaps in a fresh empty list. Getters hand back Mapster-adapted copies or a clone
 * instead of the cached objects, and they return null when the readonly dev flag is true. Changing
 * a room category also empties the room cache, so callers must reload rooms afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mapster;
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore.Internal;
using Newtonsoft.Json;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Currencies;
using DORLELIO.Shared.Core.DTOs.AddressModule.Addresses;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.DTOs.AddressModule.CreditCards;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.CancellationPolicies;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ChildLevels;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Equipments;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Nations;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ProductGroups;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ReservationSettings;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories;
using DORLELIO.Shared.Core.DTOs.PricingSystem.Packages;
using DORLELIO.Shared.Core.DTOs.PricingSystem.RateTemplates;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.Services
{
    /// <summary>
    /// The lists are plain fields with no locking, so one instance shared across threads has no
    /// guard against interleaved upserts and reads.
    /// </summary>
    public class SessionDataService : ISessionDataService
    {
        /// <summary>
        /// Keeps whatever value the last SetDeviceId call gave and returns it from GetDeviceId.
        /// Nothing here generates or validates it.
        /// </summary>
        private Guid deviceId;

        /// <summary>
        /// Holds the reservation's JSON text as it was when SetPreSavedReservation last ran.
        /// Storing text rather than the object means later edits to that reservation object cannot
        /// alter the snapshot.
        /// </summary>
        private string serializedReservationDTO = string.Empty;

        /// <summary>
        /// Every cache starts as an empty list. Getters therefore return empty lists, not null,
        /// before any data is loaded, as long as the dev flag stays false.
        /// </summary>
        private List<RoomCategoryDTO> roomCategoryDTOs = new List<RoomCategoryDTO>();
        private List<HotelInformationDTO> hotelInformationDTOs = new List<HotelInformationDTO>();
        private List<NationDTO> nationDTOs = new List<NationDTO>();
        private List<CurrencyDTO> currencyDTOs = new List<CurrencyDTO>();
        private List<EquipmentDTO> equipmentDTOs = new List<EquipmentDTO>();
        private List<ChildLevelDTO> childLevelDTOs = new List<ChildLevelDTO>();
        private List<PackageDTO> packageDTOs = new List<PackageDTO>();
        private List<RoomDTO> roomDTOs = new List<RoomDTO>();
        private List<CancellationPolicyDTO> cancellationPolicyDTOs = new List<CancellationPolicyDTO>();
        private List<RateTemplateDTO> rateTemplateDTOs = new List<RateTemplateDTO>();
        private List<ReservationSettingsDTO> reservationSettingsDTOs = new List<ReservationSettingsDTO>();
        private List<ContactFieldSettingDTO> contactFieldSettingDTOs = new List<ContactFieldSettingDTO>();
        private List<ProductGroupDTO> productGroupDTOs = new List<ProductGroupDTO>();
        /// <summary>
        /// Readonly and set to false here. When true, every Get method short-circuits to null, so
        /// callers must fall back to another source in that case.
        /// </summary>
        private readonly bool devDoNotUseSessionDataService = false;

        public SessionDataService()
        {

        }

        /// <summary>
        /// Exposes the dev flag so callers can tell a null from a getter apart from an empty cache.
        /// </summary>
        public bool GetDevDoNotUseSessionDataService()
        {
            return devDoNotUseSessionDataService;
        }
        /// <summary>
        /// Takes the baseline for ReservationHasChanges. Call it after loading or saving a
        /// reservation, otherwise every later comparison runs against an older or initial snapshot.
        /// </summary>
        public void SetPreSavedReservation(ReservationDTO reservation)
        {
            serializedReservationDTO = JsonConvert.SerializeObject(reservation);
        }
        /// <summary>
        /// Detects edits by serializing the current reservation and comparing the text ordinally
        /// with the snapshot. Both sides use the same Newtonsoft defaults, so equal property values
        /// give equal strings. Any difference in a serialized value, including collection order,
        /// counts as a change. Members that Newtonsoft does not serialize are never compared.
        /// </summary>
        public bool ReservationHasChanges(ReservationDTO reservation)
        {
            string serializedCopyDTO = JsonConvert.SerializeObject(reservation);
            return !serializedCopyDTO.Equals(serializedReservationDTO);
        }
        /// <summary>
        /// Overwrites any previous device id. No check is made for an unset or repeated value.
        /// </summary>
        public void SetDeviceId(Guid deviceId)
        {
            this.deviceId = deviceId;
        }
        public Guid GetDeviceId()
        {
            return deviceId;
        }

        /// <summary>
        /// Returns a new list built by Mapster from the cache, so adding or removing entries in the
        /// result does not change the cached list.
        /// </summary>
        public List<HotelInformationDTO> GetHotelInformations()
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return hotelInformationDTOs.Adapt<List<HotelInformationDTO>>();
        }
        public HotelInformationDTO GetHotelInformation(Guid id)
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            // Finds the first cached entry with a matching Id and adapts it to a fresh object.
            // With duplicate Ids, later matches are never seen.
            return hotelInformationDTOs.FirstOrDefault(x => x.Id == id).Adapt<HotelInformationDTO>();
        }
        /// <summary>
        /// Stores the caller's list reference as is, without copying it. Later changes the caller
        /// makes to that list show up in the cache, and SetHotelInformation mutates that same list.
        /// Passing null makes later lookups fail in the LINQ calls.
        /// </summary>
        public void SetHotelInformations(List<HotelInformationDTO> hotelInformationDTOs)
        {
            this.hotelInformationDTOs = hotelInformationDTOs;
        }
        /// <summary>
        /// Upsert by Id: removes the first entry with the same Id, then appends the new object at
        /// the end. An updated item therefore moves to the last position. For example, with cache
        /// [A(1), B(2)], setting A'(1) gives [B(2), A'(1)].
        /// </summary>
        public void SetHotelInformation(HotelInformationDTO hotelInformationDTO)
        {
            HotelInformationDTO existingData = hotelInformationDTOs.FirstOrDefault(x => x.Id == hotelInformationDTO.Id);
            if (existingData != null)
            {
                hotelInformationDTOs.Remove(existingData);
            }
            // The passed object itself is cached, not a copy, so the caller's later edits to it
            // change the cached entry.
            hotelInformationDTOs.Add(hotelInformationDTO);
        }
        /// <summary>
        /// Replaces the list rather than clearing it, so a list passed earlier to
        /// SetHotelInformations keeps its items.
        /// </summary>
        public void TruncateHotelInformations()
        {
            hotelInformationDTOs = new List<HotelInformationDTO>();
        }


        /// <summary>
        /// Same copy-on-read pattern as the other list getters: the caller gets a Mapster-built
        /// list, never the cached one.
        /// </summary>
        public List<RoomCategoryDTO> GetRoomCategories()
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return roomCategoryDTOs.Adapt<List<RoomCategoryDTO>>();
        }


        /// <summary>
        /// Unlike the other single-item getters, this one copies through the DTO's own Clone method
        /// and returns null itself when no category has the given Id.
        /// </summary>
        public RoomCategoryDTO GetRoomCategory(Guid id)
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            RoomCategoryDTO cloneRoomCategory = null;
            RoomCategoryDTO roomCategoryDTO = roomCategoryDTOs.FirstOrDefault(x => x.Id == id);
            if (roomCategoryDTO != null)
            {
                // Clone returns object, hence the cast. The exact copy depth depends on
                // RoomCategoryDTO's Clone implementation.
                cloneRoomCategory = (RoomCategoryDTO)roomCategoryDTO.Clone();
            }
            return cloneRoomCategory;
        }

        /// <summary>
        /// Replaces the category list by reference and, unlike the single-item setter and the
        /// remover, leaves the room cache untouched.
        /// </summary>
        public void SetRoomCategories(List<RoomCategoryDTO> roomCategoryDTOs)
        {
            this.roomCategoryDTOs = roomCategoryDTOs;
        }

        /// <summary>
        /// Same upsert-and-append as the other setters: the first entry with a matching Id is
        /// replaced and the item moves to the end.
        /// </summary>
        public void SetRoomCategory(RoomCategoryDTO roomCategoryDTO)
        {
            RoomCategoryDTO existingData = roomCategoryDTOs.FirstOrDefault(x => x.Id == roomCategoryDTO.Id);
            if (existingData != null)
            {
                roomCategoryDTOs.Remove(existingData);
            }
            roomCategoryDTOs.Add(roomCategoryDTO);
            // Any category upsert empties the room cache. A later GetRooms returns an empty list
            // until SetRooms or SetRoom loads rooms again.
            TruncateRooms();
        }
        /// <summary>
        /// Removes at most one entry, the first with that Id. An unknown Id is ignored.
        /// </summary>
        public void RemoveRoomCategory(Guid entityId)
        {
            RoomCategoryDTO existingData = roomCategoryDTOs.FirstOrDefault(x => x.Id == entityId);
            if (existingData != null)
            {
                roomCategoryDTOs.Remove(existingData);
            }
            // Runs even when no category matched, so the room cache is emptied on every call.
            TruncateRooms();
        }
        /// <summary>
        /// Only the category list is reset here; rooms stay cached.
        /// </summary>
        public void TruncateRoomCategories()
        {
            roomCategoryDTOs = new List<RoomCategoryDTO>();
        }



        /// <summary>
        /// Copy-on-read list getter for nations. It returns null only when the dev flag is true.
        /// </summary>
        public List<NationDTO> GetNations()
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return nationDTOs.Adapt<List<NationDTO>>();
        }
        public NationDTO GetNation(Guid id)
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            // First match by Id, adapted to a new object by Mapster.
            return nationDTOs.FirstOrDefault(x => x.Id == id).Adapt<NationDTO>();
        }
        /// <summary>
        /// Caches the caller's list reference; later upserts and removals mutate that same list.
        /// </summary>
        public void SetNations(List<NationDTO> nationDTOs)
        {
            this.nationDTOs = nationDTOs;
        }
        /// <summary>
        /// Upsert by Id that moves the updated nation to the end of the list.
        /// </summary>
        public void SetNation(NationDTO nationDTO)
        {
            NationDTO existingData = nationDTOs.FirstOrDefault(x => x.Id == nationDTO.Id);
            if (existingData != null)
            {
                nationDTOs.Remove(existingData);
            }
            nationDTOs.Add(nationDTO);
        }
        /// <summary>
        /// Silently does nothing when the Id is not cached; with duplicate Ids only the first match
        /// goes.
        /// </summary>
        public void RemoveNation(Guid entityId)
        {
            NationDTO existingData = nationDTOs.FirstOrDefault(x => x.Id == entityId);
            if (existingData != null)
            {
                nationDTOs.Remove(existingData);
            }
        }
        public void TruncateNations()
        {
            nationDTOs = new List<NationDTO>();
        }



        /// <summary>
        /// Copy-on-read getter for currencies, following the nation pattern.
        /// </summary>
        public List<CurrencyDTO> GetCurrencies()
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return currencyDTOs.Adapt<List<CurrencyDTO>>();
        }
        public CurrencyDTO GetCurrency(Guid id)
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return currencyDTOs.FirstOrDefault(x => x.Id == id).Adapt<CurrencyDTO>();
        }
        public void SetCurrencies(List<CurrencyDTO> currencyDTOs)
        {
            this.currencyDTOs = currencyDTOs;
        }
        /// <summary>
        /// Replaces the first currency with the same Id and appends the new one, so list order
        /// reflects update order.
        /// </summary>
        public void SetCurrency(CurrencyDTO currencyDTO)
        {
            CurrencyDTO existingData = currencyDTOs.FirstOrDefault(x => x.Id == currencyDTO.Id);
            if (existingData != null)
            {
                currencyDTOs.Remove(existingData);
            }
            currencyDTOs.Add(currencyDTO);
        }
        /// <summary>
        /// Removes only the first currency with the given Id.
        /// </summary>
        public void RemoveCurrency(Guid entityId)
        {
            CurrencyDTO existingData = currencyDTOs.FirstOrDefault(x => x.Id == entityId);
            if (existingData != null)
            {
                currencyDTOs.Remove(existingData);
            }
        }
        /// <summary>
        /// A fresh list detaches the cache from any list passed to SetCurrencies.
        /// </summary>
        public void TruncateCurrencies()
        {
            currencyDTOs = new List<CurrencyDTO>();
        }

        /// <summary>
        /// Equipment getters, setters and removers follow the same copy-on-read, reference-on-write
        /// rules.
        /// </summary>
        public List<EquipmentDTO> GetEquipments()
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return equipmentDTOs.Adapt<List<EquipmentDTO>>();
        }
        public EquipmentDTO GetEquipment(Guid id)
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return equipmentDTOs.FirstOrDefault(x => x.Id == id).Adapt<EquipmentDTO>();
        }
        public void SetEquipments(List<EquipmentDTO> equipmentDTOs)
        {
            this.equipmentDTOs = equipmentDTOs;
        }
        /// <summary>
        /// The appended object is the caller's instance, not a copy.
        /// </summary>
        public void SetEquipment(EquipmentDTO equipmentDTO)
        {
            EquipmentDTO existingData = equipmentDTOs.FirstOrDefault(x => x.Id == equipmentDTO.Id);
            if (existingData != null)
            {
                equipmentDTOs.Remove(existingData);
            }
            equipmentDTOs.Add(equipmentDTO);
        }
        public void RemoveEquipment(Guid entityId)
        {
            EquipmentDTO existingData = equipmentDTOs.FirstOrDefault(x => x.Id == entityId);
            if (existingData != null)
            {
                equipmentDTOs.Remove(existingData);
            }
        }
        public void TruncateEquipments()
        {
            equipmentDTOs = new List<EquipmentDTO>();
        }

        /// <summary>
        /// Child levels are cached with the same rules; an empty cache yields an empty list, not
        /// null.
        /// </summary>
        public List<ChildLevelDTO> GetChildLevels()
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return childLevelDTOs.Adapt<List<ChildLevelDTO>>();
        }
        public ChildLevelDTO GetChildLevel(Guid id)
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return childLevelDTOs.FirstOrDefault(x => x.Id == id).Adapt<ChildLevelDTO>();
        }
        public void SetChildLevels(List<ChildLevelDTO> childLevelDTOs)
        {
            this.childLevelDTOs = childLevelDTOs;
        }
        /// <summary>
        /// Upsert by Id that moves the item to the end, as in the other single-item setters.
        /// </summary>
        public void SetChildLevel(ChildLevelDTO childLevelDTO)
        {
            ChildLevelDTO existingData = childLevelDTOs.FirstOrDefault(x => x.Id == childLevelDTO.Id);
            if (existingData != null)
            {
                childLevelDTOs.Remove(existingData);
            }
            childLevelDTOs.Add(childLevelDTO);
        }
        public void RemoveChildLevel(Guid entityId)
        {
            ChildLevelDTO existingData = childLevelDTOs.FirstOrDefault(x => x.Id == entityId);
            if (existingData != null)
            {
                childLevelDTOs.Remove(existingData);
            }
        }
        public void TruncateChildLevels()
        {
            childLevelDTOs = new List<ChildLevelDTO>();
        }

        /// <summary>
        /// Package list getter; it returns a Mapster-built list so callers cannot reorder the
        /// cache.
        /// </summary>
        public List<PackageDTO> GetPackages()
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return packageDTOs.Adapt<List<PackageDTO>>();
        }
        public PackageDTO GetPackage(Guid id)
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return packageDTOs.FirstOrDefault(x => x.Id == id).Adapt<PackageDTO>();
        }
        public void SetPackages(List<PackageDTO> packageDTOs)
        {
            this.packageDTOs = packageDTOs;
        }
        /// <summary>
        /// Replaces at most one existing package with the same Id.
        /// </summary>
        public void SetPackage(PackageDTO packageDTO)
        {
            PackageDTO existingData = packageDTOs.FirstOrDefault(x => x.Id == packageDTO.Id);
            if (existingData != null)
            {
                packageDTOs.Remove(existingData);
            }
            packageDTOs.Add(packageDTO);
        }
        public void RemovePackage(Guid entityId)
        {
            PackageDTO existingData = packageDTOs.FirstOrDefault(x => x.Id == entityId);
            if (existingData != null)
            {
                packageDTOs.Remove(existingData);
            }
        }
        public void TruncatePackages()
        {
            packageDTOs = new List<PackageDTO>();
        }

        /// <summary>
        /// Room cache, which is also emptied by SetRoomCategory and RemoveRoomCategory. Callers may
        /// therefore see an empty list right after a category change.
        /// </summary>
        public List<RoomDTO> GetRooms()
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return roomDTOs.Adapt<List<RoomDTO>>();
        }
        public RoomDTO GetRoom(Guid id)
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return roomDTOs.FirstOrDefault(x => x.Id == id).Adapt<RoomDTO>();
        }
        public void SetRooms(List<RoomDTO> roomDTOs)
        {
            this.roomDTOs = roomDTOs;
        }
        /// <summary>
        /// Upsert by Id; rooms loaded this way are lost at the next category change.
        /// </summary>
        public void SetRoom(RoomDTO roomDTO)
        {
            RoomDTO existingData = roomDTOs.FirstOrDefault(x => x.Id == roomDTO.Id);
            if (existingData != null)
            {
                roomDTOs.Remove(existingData);
            }
            roomDTOs.Add(roomDTO);
        }
        public void RemoveRoom(Guid entityId)
        {
            RoomDTO existingData = roomDTOs.FirstOrDefault(x => x.Id == entityId);
            if (existingData != null)
            {
                roomDTOs.Remove(existingData);
            }
        }
        /// <summary>
        /// Also called from the category upsert and remove methods, not only by outside callers.
        /// </summary>
        public void TruncateRooms()
        {
            roomDTOs = new List<RoomDTO>();
        }

        #region CancellationPolicies

        /// <summary>
        /// Cancellation policies use the same copy-on-read getter pattern.
        /// </summary>
        public List<CancellationPolicyDTO> GetCancellationPolicies()
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return cancellationPolicyDTOs.Adapt<List<CancellationPolicyDTO>>();
        }
        public CancellationPolicyDTO GetCancellationPolicy(Guid id)
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return cancellationPolicyDTOs.FirstOrDefault(x => x.Id == id).Adapt<CancellationPolicyDTO>();
        }
        public void SetCancellationPolicies(List<CancellationPolicyDTO> cancellationPolicyDTOs)
        {
            this.cancellationPolicyDTOs = cancellationPolicyDTOs;
        }
        /// <summary>
        /// The first policy with the same Id is removed before the new one is appended at the end.
        /// </summary>
        public void SetCancellationPolicy(CancellationPolicyDTO cancellationPolicyDTO)
        {
            CancellationPolicyDTO existingData = cancellationPolicyDTOs.FirstOrDefault(x => x.Id == cancellationPolicyDTO.Id);
            if (existingData != null)
            {
                cancellationPolicyDTOs.Remove(existingData);
            }
            cancellationPolicyDTOs.Add(cancellationPolicyDTO);
        }
        /// <summary>
        /// An unknown Id leaves the list unchanged.
        /// </summary>
        public void RemoveCancellationPolicy(Guid entityId)
        {
            CancellationPolicyDTO existingData = cancellationPolicyDTOs.FirstOrDefault(x => x.Id == entityId);
            if (existingData != null)
            {
                cancellationPolicyDTOs.Remove(existingData);
            }
        }
        public void TruncateCancellationPolicies()
        {
            cancellationPolicyDTOs = new List<CancellationPolicyDTO>();
        }

        #endregion

        #region ProductGroups

        /// <summary>
        /// Product group getter, returning a new list built by Mapster.
        /// </summary>
        public List<ProductGroupDTO> GetProductGroups()
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return productGroupDTOs.Adapt<List<ProductGroupDTO>>();
        }
        public ProductGroupDTO GetProductGroup(Guid id)
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return productGroupDTOs.FirstOrDefault(x => x.Id == id).Adapt<ProductGroupDTO>();
        }
        public void SetProductGroups(List<ProductGroupDTO> productGroupDTOs)
        {
            this.productGroupDTOs = productGroupDTOs;
        }
        /// <summary>
        /// Upsert by Id that appends the given instance itself.
        /// </summary>
        public void SetProductGroup(ProductGroupDTO productGroupDTO)
        {
            ProductGroupDTO existingData = productGroupDTOs.FirstOrDefault(x => x.Id == productGroupDTO.Id);
            if (existingData != null)
            {
                productGroupDTOs.Remove(existingData);
            }
            productGroupDTOs.Add(productGroupDTO);
        }
        /// <summary>
        /// Removes only the first product group whose Id matches.
        /// </summary>
        public void RemoveProductGroup(Guid entityId)
        {
            ProductGroupDTO existingData = productGroupDTOs.FirstOrDefault(x => x.Id == entityId);
            if (existingData != null)
            {
                productGroupDTOs.Remove(existingData);
            }
        }
        #endregion

        #region RateTemplates

        /// <summary>
        /// Rate templates follow the same cache rules as the other entity kinds.
        /// </summary>
        public List<RateTemplateDTO> GetRateTemplates()
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return rateTemplateDTOs.Adapt<List<RateTemplateDTO>>();
        }
        public RateTemplateDTO GetRateTemplate(Guid id)
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return rateTemplateDTOs.FirstOrDefault(x => x.Id == id).Adapt<RateTemplateDTO>();
        }
        public void SetRateTemplates(List<RateTemplateDTO> rateTemplateDTOs)
        {
            this.rateTemplateDTOs = rateTemplateDTOs;
        }
        /// <summary>
        /// Replaces the first matching rate template and moves the new one to the end.
        /// </summary>
        public void SetRateTemplate(RateTemplateDTO rateTemplateDTO)
        {
            RateTemplateDTO existingData = rateTemplateDTOs.FirstOrDefault(x => x.Id == rateTemplateDTO.Id);
            if (existingData != null)
            {
                rateTemplateDTOs.Remove(existingData);
            }
            rateTemplateDTOs.Add(rateTemplateDTO);
        }
        public void RemoveRateTemplate(Guid entityId)
        {
            RateTemplateDTO existingData = rateTemplateDTOs.FirstOrDefault(x => x.Id == entityId);
            if (existingData != null)
            {
                rateTemplateDTOs.Remove(existingData);
            }
        }
        /// <summary>
        /// Swaps in a new list, so references the caller still holds to the old list are
        /// unaffected.
        /// </summary>
        public void TruncateRateTemplates()
        {
            rateTemplateDTOs = new List<RateTemplateDTO>();
        }

        #endregion

        #region ReservationSettings

        /// <summary>
        /// Returns a Mapster-built copy of all cached reservation settings.
        /// </summary>
        public List<ReservationSettingsDTO> GetReservationSettings()
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return reservationSettingsDTOs.Adapt<List<ReservationSettingsDTO>>();
        }
        public ReservationSettingsDTO GetReservationSetting(Guid id)
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return reservationSettingsDTOs.FirstOrDefault(x => x.Id == id).Adapt<ReservationSettingsDTO>();
        }
        public void SetReservationSettings(List<ReservationSettingsDTO> reservationSettingsDTOs)
        {
            this.reservationSettingsDTOs = reservationSettingsDTOs;
        }
        /// <summary>
        /// Upsert by Id, like the other single-item setters.
        /// </summary>
        public void SetReservationSetting(ReservationSettingsDTO reservationSettingsDTO)
        {
            ReservationSettingsDTO existingData = reservationSettingsDTOs.FirstOrDefault(x => x.Id == reservationSettingsDTO.Id);
            if (existingData != null)
            {
                reservationSettingsDTOs.Remove(existingData);
            }
            reservationSettingsDTOs.Add(reservationSettingsDTO);
        }
        public void RemoveReservationSetting(Guid entityId)
        {
            ReservationSettingsDTO existingData = reservationSettingsDTOs.FirstOrDefault(x => x.Id == entityId);
            if (existingData != null)
            {
                reservationSettingsDTOs.Remove(existingData);
            }
        }
        /// <summary>
        /// Resets only the reservation settings cache.
        /// </summary>
        public void TruncateReservationSettings()
        {
            reservationSettingsDTOs = new List<ReservationSettingsDTO>();
        }

        #endregion

        #region ContactFieldSettings

        /// <summary>
        /// Contact field settings follow the same copy-on-read pattern, with null only when the dev
        /// flag is true.
        /// </summary>
        public List<ContactFieldSettingDTO> GetContactFieldSettings()
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return contactFieldSettingDTOs.Adapt<List<ContactFieldSettingDTO>>();
        }
        public ContactFieldSettingDTO GetContactFieldSetting(Guid id)
        {
            if (devDoNotUseSessionDataService)
            {
                return null;
            }
            return contactFieldSettingDTOs.FirstOrDefault(x => x.Id == id).Adapt<ContactFieldSettingDTO>();
        }
        public void SetContactFieldSettings(List<ContactFieldSettingDTO> contactFieldSettingDTOs)
        {
            this.contactFieldSettingDTOs = contactFieldSettingDTOs;
        }
        /// <summary>
        /// Removes the first setting with a matching Id, then appends the given instance at the
        /// end.
        /// </summary>
        public void SetContactFieldSetting(ContactFieldSettingDTO contactFieldSettingDTO)
        {
            ContactFieldSettingDTO existingData = contactFieldSettingDTOs.FirstOrDefault(x => x.Id == contactFieldSettingDTO.Id);
            if (existingData != null)
            {
                contactFieldSettingDTOs.Remove(existingData);
            }
            contactFieldSettingDTOs.Add(contactFieldSettingDTO);
        }
        /// <summary>
        /// Silently ignores Ids that are not cached.
        /// </summary>
        public void RemoveContactFieldSetting(Guid entityId)
        {
            ContactFieldSettingDTO existingData = contactFieldSettingDTOs.FirstOrDefault(x => x.Id == entityId);
            if (existingData != null)
            {
                contactFieldSettingDTOs.Remove(existingData);
            }
        }
        /// <summary>
        /// Gives the cache a fresh empty list, leaving any list passed to SetContactFieldSettings
        /// unchanged.
        /// </summary>
        public void TruncateContactFieldSettings()
        {
            contactFieldSettingDTOs = new List<ContactFieldSettingDTO>();
        }

        #endregion

    }
}
