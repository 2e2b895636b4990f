using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AddressModule.Contacts
{
	/// <summary>
	/// List of Person Type (Rolle)
	/// </summary>
	public enum PersonType
	{
		/// <summary>
		/// None - internal use
		/// </summary>
		[Description("Keine (internal use")] None = 0,
		/// <summary>
		/// Besteller
		/// </summary>
		[Description("Besteller")] Orderer = 1,
		/// <summary>
		/// Hauptgast
		/// </summary>
		[Description("Hauptgast")] MainGuest = 2,
		/// <summary>
		/// Rechnungsempfänger
		/// </summary>
		[Description("Rechnungsempfänger")] InvoiceRecipient = 3,
		/// <summary>
		/// Mitreisende
		/// </summary>
		[Description("Mitreisende")] Fellows = 4,
		/// <summary>
		/// Gruppenteilnehmer
		/// </summary>
		[Description("Gruppenteilnehmer")] GroupParticipant = 5
	}
}
