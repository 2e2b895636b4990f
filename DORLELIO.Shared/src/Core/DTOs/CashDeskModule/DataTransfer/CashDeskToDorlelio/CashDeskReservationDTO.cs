/*
 * Parses one cash desk reservation record of the form {R|resID|room|total} into a numeric
 * reservation id, the room number text and a total amount.
 */
using System.Globalization;

namespace DORLELIO.Shared.Core.DTOs.CashDeskModule.DataTransfer.CashDeskToDorlelio;

public class CashDeskReservationDTO
{
    public CashDeskReservationDTO()
    {
    }

    public int Id { get; set; }
    public string RoomNumber { get; set; }
    public decimal TotalAmount { get; set; }

    public static CashDeskReservationDTO CreateFromCSV(string csv)
    {
        if (csv.StartsWith("{R") == false)
        {
            throw new Exception("Wrong record. The record does not start with an 'R', it appears to be not a reservation record.");
        }

        //remove header and tail
        csv = csv.Remove(0, 3);
        // Together with the preceding Remove(0, 3), this cuts the three-character head and the
        // final character by position, not by matching text.
        csv = csv.Remove(csv.Length - 1);

        //get all cells from record
        var records = csv.Split('|');

        //resID
        var reservationId = records[0];

        //room number/rechnung
        var roomNumber = records[1];

        //removing the timestamp in "resID"
        if (!roomNumber.Equals("Rechnung"))
        {
            // For any room value other than "Rechnung", the last seven characters of the id are
            // dropped before int.Parse, so "1234" followed by seven characters becomes 1234; an id
            // shorter than seven characters throws here.
            reservationId = reservationId.Substring(0, reservationId.Length - 7);
        }

        return new CashDeskReservationDTO()
        {
            Id = int.Parse(reservationId),
            RoomNumber = roomNumber,
            TotalAmount = decimal.Parse(records[2].Replace(',', '.'), CultureInfo.InvariantCulture)
        };
    }
}
