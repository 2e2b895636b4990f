using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.ScheduleModule.Appointments;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem.Packages
{
    /// <summary>
    /// Dto per il tracciamento di un intrattenimento/pacchetto.
    /// </summary>
    public class PackageTraceDTO : EntityDTO, IEquatable<PackageTraceDTO>, IComparable<PackageTraceDTO>, IId, ICloneable
    {
        /// <summary>
        /// Id entità del pacchetto
        /// </summary>
        public Guid? PackageId { get; set; }

        /// <summary>
        /// Nome
        /// </summary>
        [Localize("NameId")]
        public string? Name { get; set; }

        /// <summary>
        /// Momento in cui triggherare la traccia
        /// </summary>
        public TraceTime? PointOfTime { get; set; }

        /// <summary>
        /// Giorni di scostamento 
        /// </summary>
        public int? Days { get; set; }

        /// <summary>
        /// Orario triggher traccia
        /// </summary>
        public DateTime? Time { get; set; }

        /// <summary>
        /// Descrizione
        /// </summary>
        [Localize("DescriptionId")]
        public string? Description { get; set; }

        /// <summary>
        /// Dipartimenti
        /// </summary>
        public List<Guid>? HotelDepartments { get; set; }

        /// <summary>
        /// delete
        /// </summary>
        public Boolean Delete { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public PackageTraceDTO() : base()
        {
            // Starts every new trace with an empty department list rather than null, so callers
            // can add departments straight away.
            HotelDepartments = new List<Guid>();
        }

        /// <summary>
        /// Check for equality
        /// </summary>
        /// <param name="other">Oggetto da verificare</param>
        /// <returns>Risultato verifica</returns>
        public bool Equals(PackageTraceDTO? other)
        {
            if (other == null)
            {
                return false;
            }

            // Identity is the Id alone: traces with different names, times or departments are
            // equal if their Ids match.
            return Id.Equals(other.Id);
        }

        /// <summary>
        /// Check for equality
        /// </summary>
        /// <param name="other">Oggetto da verificare</param>
        /// <returns>Risultato verifica</returns>
        public override bool Equals(object? obj)
        {
            return Equals(obj as PackageTraceDTO);
        }

        /// <summary>
        /// Get has code
        /// </summary>
        /// <returns>Has code</returns>
        public override int GetHashCode()
        {
            // Hashes only the Id to stay consistent with Equals, so the Id should not change while
            // the object is a hash set entry or dictionary key.
            return Id.GetHashCode();
        }

        /// <summary>
        /// Compare to
        /// </summary>
        /// <param name="other">Altro otogetto</param>
        /// <returns>Risultato com</returns>
        public int CompareTo(PackageTraceDTO? other)
        {
            // Sorts by name using the current culture's string comparison, not by trigger moment,
            // day offset or time.
            return other == null ? 1 : string.Compare(Name, other.Name);
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clonato</returns>
        public object Clone()
        {
            // Shallow copy: the clone shares the same HotelDepartments list, so adding a
            // department to one shows up in both.
            return this.MemberwiseClone();
        }
    }
}
