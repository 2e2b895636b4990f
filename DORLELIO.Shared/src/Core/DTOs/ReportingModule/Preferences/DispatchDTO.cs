/*
 * Describes one scheduled report dispatch for a preference and user. It holds an optional period,
 * rhythm, time, file format, day of week and day of month, plus flags for last-day-of-month and
 * deletion. Equality, hashing and ordering all use the inherited Id, and Clone returns a
 * memberwise copy.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.ReportingModule;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.ReportingModule.Preferences
{
    public class DispatchDTO : EntityDTO, IEquatable<DispatchDTO>, IComparable<DispatchDTO>, IId, ICloneable
    {

        public Guid? PreferenceId { get; set; }
        public Guid? User { get; set; }

        public ReportPeriod? DispatchPeriod { get; set; }

        public ReportRhythm? DispatchRhythm { get; set; }
        public DateTime? DispatchTime { get; set; }

        public ExportFileFormat? DispatchFormat { get; set; }
        public int? DispatchDayOfWeek { get; set; }
        public int? DispatchDayOfMonth { get; set; }

        public bool DispatchOnLastDayOfMonth { get; set; }
        public bool Delete { get; set; }


        public bool Equals(DispatchDTO? other)
        {
            if (other == null) return false;

            return this.Id.Equals(other.Id);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as DispatchDTO);
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        public int CompareTo(DispatchDTO? other)
        {
            return this.Id.CompareTo(other.Id);
        }

        public object Clone()
        {
            // Every property declared here is a value type or a nullable value type, so the copy's
            // own values can change without touching the original; PreferenceDTO.Clone calls this
            // for each of its dispatches.
            return MemberwiseClone();
        }

    }
}
