/*
 * Holds the settings of one automatic item booking rule as plain settable properties, with no
 * validation or logic of its own. Callers fill every field they need and read them back directly.
 */
using DORLELIO.Shared.Core.Enums.AutomaticItemBookingModule;
using DORLELIO.Shared.Core.DTOs;
using DORLELIO.Shared.Core.Enums.MasterDataModule.Articles;
using ReservationMomentTypeEnum = DORLELIO.Shared.Core.Enums.AutomaticItemBookingModule.ReservationMomentType;
using AutomaticItemBookingRuleTypeEnum = DORLELIO.Shared.Core.Enums.AutomaticItemBookingModule.AutomaticItemBookingRuleType;
using DORLELIO.Shared.Core.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.AutomaticItemBookingRuleModule {
    // -------------------- Automatic Item booking Rule DTO --------------------
    public class SaveAutomaticItemBookingRuleDTO {

        public Guid Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Resolved through the enclosing DORLELIO.Shared.Core namespace, since no using directive
        /// imports the reservation enums.
        /// </summary>
        public ICollection<Enums.ReservationModule.ReservationRoomStatus> ReservationRoomStatuses { get; set; }

        public ICollection<Guid> MarketCodes { get; set; }

        public ICollection<Guid> SourceCodes { get; set; }

        public ICollection<Guid> RoomCategories { get; set; }

        public ReservationMomentType ReservationMomentType { get; set; }

        /// <summary>
        /// Nullable, so a rule may leave the moment value unset.
        /// </summary>
        public int? ReservationMomentValue { get; set; }

        public DateTime? ReservationMomentTimeUTC { get; set; }

        public Guid ArticleId { get; set; }

        public AutomaticItemBookingRuleType RuleType { get; set; }

        /// <summary>
        /// Nullable, so null means no interval was chosen.
        /// </summary>
        public FastBookingInterval? FastBookingInterval { get; set; }

        public ICollection<AutomaticItemBookingRuleContentEntryDTO> RuleEntries { get; set; }
        /// <summary>
        /// Nothing is initialised here, so each collection stays null until a caller assigns it.
        /// </summary>
        public SaveAutomaticItemBookingRuleDTO() {
        }
    }
}
