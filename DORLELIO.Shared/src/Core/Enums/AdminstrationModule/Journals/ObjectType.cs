/*
 * Kinds of object a journal entry can refer to, numbered explicitly 0 to 16. The names mix
 * entities, DTO types and the lowercase value kinds boolean and text; None (0) is the default.
 */
namespace DORLELIO.Shared.Core.Enums.AdminstrationModule.Journals
{
	public enum ObjectType
	{
		None = 0,
		Reservation = 1,
		Invoice = 2,
		ReservationDTO = 3,
		ReservationInfoDTO = 4,
		MarketCodeDTO = 5,
		SourceCodeDTO = 6,
		ContactDTO = 7,
		InvoiceDTO = 8,
		InvoiceItemDTO = 9,
		CreditCardDTO = 10,
		RoomDTO = 11,
		ReservationRoomInfoDTO = 12,
		boolean = 13,
		text = 14,
		ReservationRoomDTO = 15,
		Contract = 16
	}
}
