using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AddressModule.Contacts
{
    /// <summary>
    /// Values are implicit: Family = 0, Partner = 1, Company = 2, so append only.
    /// </summary>
    public enum ContactRelationType
    {
        /// <summary>
        /// Eltern/Kind Beziehung
        /// </summary>
        [Description("Familie")]
        Family,
        /// <summary>
        /// Beziehung zwischen Lebenspartnern
        /// </summary>
        [Description("Partner")]
        Partner,
        /// <summary>
        /// Beziehung eines Ansprechpartners zu einer Firmenaddresse
        /// </summary>
        [Description("Firma")]
        Company
    }
}
