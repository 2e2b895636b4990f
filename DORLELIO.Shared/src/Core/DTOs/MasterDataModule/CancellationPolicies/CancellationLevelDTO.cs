/*
 * Describes one cancellation level of a policy as a data object, with day and time bounds and an
 * amount. Two levels count as equal when they share an Id or have the same FromDays.
 * CancellationPolicyDTO's validation attribute relies on this to find duplicate day counts.
 * Ordering uses Id, and Clone is shallow, so a copy shares its CancellationPolicy with the
 * original.
 */
using System.ComponentModel.DataAnnotations;
using Mapster;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.CancellationPolicies
{
    public class CancellationLevelDTO : EntityDTO, IComparable<CancellationLevelDTO>, IEquatable<CancellationLevelDTO>,
        IId,
        ICloneable
    {
        public Guid? CancellationPolicyId { get; set; }

        [AdaptIgnore(MemberSide.Destination)]
        public CancellationPolicyDTO CancellationPolicy { get; set; }

        public int? FromDays { get; set; }

        public int? ToDays { get; set; }

        public int? FromTime { get; set; }

        public int? ToTime { get; set; }

        public int? Amount { get; set; }

        public bool ShowError { get; set; }

        /// <summary>
        /// For example, levels with different Ids that both have FromDays 30 are equal. Two null
        /// FromDays also match, because null == null is true for int?.
        /// </summary>
        public bool Equals(CancellationLevelDTO? other)
        {
            return other != null && (Id.Equals(other.Id) || FromDays == other.FromDays);
        }
    
        public override int GetHashCode()
        {
            // Equality matches on Id or on FromDays, so only a constant hash stays consistent with it.
            return 0;
        }
    
        public override bool Equals(object obj)
        {
            return Equals(obj as CancellationLevelDTO);
        }
        public int CompareTo(CancellationLevelDTO other)
        {
            return Id.CompareTo(other.Id);
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
