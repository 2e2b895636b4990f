/*
 * Holds one summarized value for an indicator, stored as text, optionally tied to an object by
 * type and Id, with issue and update dates. Instances are equal, hash and sort by the inherited
 * Id, so two summaries with the same indicator and dates stay distinct.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.ReportingModule;
using DORLELIO.Shared.Core.Interfaces;
using System;

namespace DORLELIO.Shared.Core.DTOs.ReportingModule.Summaries
{
    public class SummaryDTO : EntityDTO, IEquatable<SummaryDTO>, IComparable<SummaryDTO>, IId
    {


        public Guid IndicatorId { get; set; }

        public string Value { get; set; } = "";

        public ObjectType? ObjectType { get; set; }

        public Guid? ObjectId { get; set; }

        public DateTime IssueDate { get; set; }

        public DateTime UpdatedDate { get; set; }

        public bool Equals(SummaryDTO? other)
        {
            if (other == null) return false;

            return this.Id.Equals(other.Id);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as SummaryDTO);
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        public int CompareTo(SummaryDTO? other)
        {

            return this.Id.CompareTo(other.Id);
        }

    }

}
