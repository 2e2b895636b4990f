using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using DORLELIO.Shared.Core.Converter;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.EventmanagerModule;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.RentalDurations
{
    /// <summary>
    /// DTO of single rental entry
    /// </summary>
    public class RentalDurationEntryDTO : EntityDTO, IEquatable<RentalDurationEntryDTO>, ICloneable
    {
        /// <summary>
        /// Id of rental durration
        /// </summary>
        public Guid RentalDurationId { get; set; }

        /// <summary>
        /// Name of RentalDuration
        /// </summary>
        [Required(ErrorMessage = "Bezeichnung muss angegeben werden")]
        [LocalizeAttribute("NameId")]
        public string Name { get; set; }
        
        /// <summary>
        ///  RentalDuration Linked parent entity
        /// </summary>
        public RentalDurationEntryDTO RentalDuration { get; set; }

        /// <summary>
        /// is this a independent, hourly --NONE or percentage or amount change to the daily price
        /// </summary>
        public RentalCalculationTyp RentalCalculationTyp { get; set; }

        /// <summary>
        /// Unterer Grenzwert
        /// </summary>
        /// <remarks>[condition: IntervalStart &lt; IntervalEnd]</remarks>
        public int IntervalStart { get; set; }

        /// <summary>
        /// Oberer Grenzwert
        /// </summary>
        /// <remarks>[condition: IntervalEnd &gt; IntervalStart]</remarks>
        [Required(ErrorMessage = "Interval End muss angegeben werden")]
        [Range(1, 24, ErrorMessage = "Wert darf sich nur zwischen 1 und 24 befinden")]
        public int IntervalEnd { get; set; }

        /// <inheritdoc/>
        public bool Equals(RentalDurationEntryDTO other)
        {
            // Equal when Id matches. Name, intervals and calculation type are ignored.
            return other != null && Id.Equals(other.Id);
        }

        /// <inheritdoc/>
        public object Clone()
        {
            // Shallow copy, so the RentalDuration reference is shared with the original.
            return (RentalDurationEntryDTO)MemberwiseClone();
        }
    }
}
