/*
 * Supplies the data and placeholder fields for reservation correspondence templates. The
 * properties hold the hotel, the reservation, a single room, the recipient's contact, salutation,
 * nation and culture, an invoice and two guest account links. GetTemplateFields maps placeholder
 * keys to selectors that read these values from a template instance. Most selectors use
 * null-conditional access, so a missing part yields null instead of an exception. Dates are
 * formatted in RecipientCulture and the total price in the hotel's currency culture.
 * ReservationData is the single table field; all the others are text.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Nations;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Salutations;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Enums.MasterDataModule.Salutations;
using DORLELIO.Shared.Core.Enums.Templates;
using DORLELIO.Shared.Core.Interfaces.Templates;
using DORLELIO.Shared.Core.Models.Templates;

using System.Globalization;

namespace DORLELIO.WebAPI.ReservationModule.Shared.Models.Reservation
{
	public class ReservationTemplate : ITemplateable<ReservationTemplate>
	{
		public HotelInformationDTO HotelInformation { get; set; }

		public ReservationDTO Reservation { get; set; }

		public ReservationRoomDTO ReservationRoom { get; set; }

		public string GuestAccountOrdererLink { get; set; }
		public string GuestAccountLink { get; set; }

		/// <summary>
		/// Starts as an empty list, so the ReservationData table field gets an empty table unless a
		/// caller assigns null.
		/// </summary>
		public List<ReservationTableTemplate> ReservationData { get; set; } = new();

		public ContactDTO Recipient { get; set; }

		public SalutationDTO RecipientSalutation { get; set; }

		public NationDTO RecipientNation { get; set; }

		/// <summary>
		/// Defaults to German formatting, so the "d" date fields render as dd.MM.yyyy unless
		/// another culture is assigned. ArrivalDate and DepartureDate convert their DateOnly values
		/// to midnight before formatting.
		/// </summary>
		public CultureInfo RecipientCulture { get; set; } = new CultureInfo("de-DE");

		public InvoiceDTO Invoice { get; set; }

		/// <summary>
		/// Builds a new field list on each call, where each field pairs a key with a selector that
		/// takes the template instance t. RoomCount counts the reservation's rooms. PersonCount
		/// adds the room's adults and children and yields null when no room is set. BIC and IBAN
		/// always yield an empty string.
		/// </summary>
		public List<ITemplateField<ReservationTemplate>> GetTemplateFields()
		{
			return new()
			{
				new TemplateField<ReservationTemplate>{
				// Female and Male give the letter salutation followed by the last name, and
				// Diverse puts the first name before the last name. A missing salutation or any
				// other gender falls back to a fixed German greeting. The gender is read from this
				// instance's RecipientSalutation, while the text parts come from t.
				Key = "Salutation",TemplateType = TemplateFieldType.Text,
					ValueSelector = t =>	RecipientSalutation?.Gender switch
						{
							Gender.Female => t.RecipientSalutation?.LetterSalutation + " " + t.Recipient.LastName,
							Gender.Male => t.RecipientSalutation?.LetterSalutation + " " + t.Recipient.LastName,
							Gender.Diverse => t.RecipientSalutation?.LetterSalutation + " " + t.Recipient.FirstName + " " + t.Recipient.LastName,
							_ => "Sehr geehrte Damen und Herren"
						}
				},
				new TemplateField<ReservationTemplate>{
				Key = "LastName",TemplateType = TemplateFieldType.Text,
					ValueSelector = t =>
						t.Recipient?.LastName
				},new TemplateField<ReservationTemplate>{
Key = "FirstName",TemplateType = TemplateFieldType.Text,
					ValueSelector = t =>t.Recipient?.FirstName
				},
								new TemplateField<ReservationTemplate>{
				Key = "DateOfBirth",TemplateType = TemplateFieldType.Text,
					ValueSelector = t => t.Recipient?.DateOfBirth?.ToString("d", RecipientCulture)
				},new TemplateField<ReservationTemplate>{
				Key = "PhoneNumber",TemplateType = TemplateFieldType.Text,
					ValueSelector = t => t.Recipient?.PhoneNumber
				},new TemplateField<ReservationTemplate>{
Key = "Street",TemplateType = TemplateFieldType.Text,
					ValueSelector = t =>t.Recipient?.AddressStreet
				},new TemplateField<ReservationTemplate>{
Key = "City",TemplateType = TemplateFieldType.Text,
					ValueSelector = t =>t.Recipient?.AddressCity
				},new TemplateField<ReservationTemplate>{
Key = "Postcode",TemplateType = TemplateFieldType.Text,
					ValueSelector = t =>t.Recipient?.AddressPostcode
				},new TemplateField<ReservationTemplate>{
Key = "Website",TemplateType = TemplateFieldType.Text,
					ValueSelector = t =>t.Recipient?.Website
				},new TemplateField<ReservationTemplate>{
Key = "Email",TemplateType = TemplateFieldType.Text,
					ValueSelector = t =>t.Recipient?.Email
				},new TemplateField<ReservationTemplate>{
Key = "Nation",TemplateType = TemplateFieldType.Text,
					ValueSelector = t =>t.RecipientNation?.Name
				},new TemplateField<ReservationTemplate>{
					Key = "InvoiceNumber",TemplateType = TemplateFieldType.Text,
					ValueSelector = t =>t.Invoice?.InvoiceNumber
				},
				new TemplateField<ReservationTemplate>{
					Key = "BIC",TemplateType = TemplateFieldType.Text,
					ValueSelector = t => ""
				},
				new TemplateField<ReservationTemplate>{
					Key = "IBAN",TemplateType = TemplateFieldType.Text,
					ValueSelector = t => ""
				},new TemplateField<ReservationTemplate>{
					Key = "TotalPrice",TemplateType = TemplateFieldType.Text,
					ValueSelector = t => {
						// Formats only when both the reservation and the hotel information are
						// present. For example, 1234.5 with a de-DE currency culture becomes
						// 1.234,50 through the N2 pattern.
						if (t.Reservation != null && t.HotelInformation != null)
						{
							// Builds the culture from the hotel currency's culture code; an
							// unknown culture name makes the CultureInfo constructor throw a
							// CultureNotFoundException.
							var culture = new CultureInfo(t.HotelInformation.Currency.CultureCode);
							return t.Reservation.TotalPrice.ToString("N2", culture);
						}
						// Without hotel information, the raw TotalPrice is returned unformatted;
						// without a reservation, the result is null.
						return t.Reservation?.TotalPrice;
					}
				},
				new TemplateField<ReservationTemplate>{
Key = "ReservationNumber",TemplateType = TemplateFieldType.Text,
					ValueSelector = t =>t.Reservation?.ReservationNumber
				},
				new TemplateField<ReservationTemplate>{
Key = "GuestAccountLink",TemplateType = TemplateFieldType.Text,
					ValueSelector = t =>t.GuestAccountLink
				},
				new TemplateField<ReservationTemplate>{
					Key = "GuestAccountOrdererLink",TemplateType = TemplateFieldType.Text,
					ValueSelector = t =>t.GuestAccountOrdererLink
				},
				new TemplateField<ReservationTemplate>{
					Key = "RoomCount",TemplateType = TemplateFieldType.Text,
					ValueSelector = t =>t.Reservation?.ReservationRooms?.Count
				},new TemplateField<ReservationTemplate>{
					Key = "ReservationData",TemplateType = TemplateFieldType.Table,
					ValueSelector = t =>t.ReservationData
				},
				new TemplateField<ReservationTemplate>{
Key = "Category",TemplateType = TemplateFieldType.Text,
					ValueSelector = t =>t.ReservationRoom?.CategoryName
				},new TemplateField<ReservationTemplate>{
Key = "RoomNumber",TemplateType = TemplateFieldType.Text,
					ValueSelector = t =>t.ReservationRoom?.RoomNumber
				},
				new TemplateField<ReservationTemplate>{
Key = "ArrivalDate",TemplateType = TemplateFieldType.Text,
					ValueSelector = t => t.ReservationRoom?.ArrivalDate.ToDateTime(TimeOnly.Parse("00:00")).ToString("d", t.RecipientCulture)
				},
				new TemplateField<ReservationTemplate>{
Key = "DepartureDate",TemplateType = TemplateFieldType.Text,
					ValueSelector = t => t.ReservationRoom?.DepartureDate.ToDateTime(TimeOnly.Parse("00:00")).ToString("d", t.RecipientCulture)
				},
				new TemplateField<ReservationTemplate>{
Key = "PersonCount",TemplateType = TemplateFieldType.Text,
					ValueSelector = t =>t.ReservationRoom?.Adults+t.ReservationRoom?.Children
				},new TemplateField<ReservationTemplate>{
Key = "Package",TemplateType = TemplateFieldType.Text,
					ValueSelector = t =>t.ReservationRoom?.PackageName
				},
				new TemplateField<ReservationTemplate>{
Key = "Rate",TemplateType = TemplateFieldType.Text,
					ValueSelector = t =>t.ReservationRoom?.RateTemplate?.Name
				}
			};
		}
	}
}
