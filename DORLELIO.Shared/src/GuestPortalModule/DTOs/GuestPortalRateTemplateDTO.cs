/*
 * Carries a rate template to the guest portal: display name, color and text, booking restriction
 * and its day count, guarantee and payment requirements, prepayment value, calculation basis,
 * cancellation links and product group ids. Equality and hashing follow Id, while sorting follows
 * Name.
 */
using DORLELIO.Shared.Core.Enums.PricingSystem;

namespace DORLELIO.Shared.GuestPortalModule.DTOs;

public class GuestPortalRateTemplateDTO : IEquatable<GuestPortalRateTemplateDTO>, IComparable<GuestPortalRateTemplateDTO>
{
    #region Public Properties

    public Guid Id { get; set; }
    public string Name { get; set; }
    public string Color { get; set; }
    public string Text { get; set; }
    public Guid? CancellationPolicyId { get; set; }
    public BookingRestrictionsEnum BookingRestriction { get; set; }
    public int BookingRestrictionDaysAmount { get; set; }
    public bool BookingGuarantee { get; set; }
    public bool NeedCreditCard { get; set; }
    public bool NeedCostCoverage { get; set; }
    public bool NeedPrePayment { get; set; }
    public decimal PrePaymentValue { get; set; }
    public RateTemplateCalculationBasis CalculationBasis { get; set; }
    public Guid? BookedCancellationArticleId { get; set; }
    /// <summary>
    /// Not initialized, so it stays null until set.
    /// </summary>
    public List<Guid> ProductGroups { get; set; }

    #endregion Public Properties

    #region IEquatable

    public bool Equals(GuestPortalRateTemplateDTO? other)
    {
        if (other == null)
        {
            return false;
        }

        return this.Id.Equals(other.Id);
    }

    public override int GetHashCode()
    {
        return this.Id.GetHashCode();
    }

    public override bool Equals(object? obj)
    {
        return this.Equals(obj as GuestPortalRateTemplateDTO);
    }

    public int CompareTo(GuestPortalRateTemplateDTO? other)
    {
        // Culture-sensitive comparison of Name. Templates with equal names compare as ties
        // regardless of Id.
        return this.Name.CompareTo(other.Name);
    }

    #endregion IEquatable
}
