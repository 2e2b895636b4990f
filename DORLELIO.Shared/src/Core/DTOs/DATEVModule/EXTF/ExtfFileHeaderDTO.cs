/*
 * Holds the header values shared by a whole EXTF file; EntryBatchDTO and CustomersVendorsDTO
 * inherit it, so each batch or list carries exactly one header.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.DATEVModule.EXTF;

/// <summary>
/// This is the Header containing all the global file settings known as the Extf header.
/// for the DORLELIO this header is always of same/constant size
/// </summary>
public class ExtfFileHeaderDTO
{
    /// <summary>
    /// Nullable, so an unset creation time stays null rather than DateTime.MinValue.
    /// </summary>
    public DateTime? ErzeugtAm { get; set; }
    public int? Importiert { get; set; }
    [StringLength(2)] public string Herkunft { get; set; } = "";
    [StringLength(25)] public string ExportiertVon { get; set; } = "";
    [StringLength(25)] public string ImportiertVon { get; set; } = "";
    /// <summary>
    /// Berater, Mandant and SachkontenNummernLaenge default to 0, which lies outside their ranges,
    /// so a new header fails validation until all three are set.
    /// </summary>
    [Range(1001, 9999999)] public int Berater { get; set; } //16
    [Range(1, 99999)] public int Mandant { get; set; } //17
    public DateOnly WJBeginn { get; set; } //18
    [Range(4, 8)] public int SachkontenNummernLaenge { get; set; } //18
    public DateOnly DatumVon { get; set; } //19
    public DateOnly DatumBis { get; set; } //20
    [StringLength(30)] public string Bezeichnung { get; set; } = ""; //21
    [StringLength(2)] public string Diktatkuerzel { get; set; } //22
    public int? Buchungstyp { get; set; } //23
    public int? Rechnungslegungszweck { get; set; } //24
    public bool? Festschreibung { get; set; } //25
    /// <summary>
    /// The currency defaults to EUR, while the per-item WKZUmsatz has no default.
    /// </summary>
    public string WKZ { get; set; } = "EUR"; //26
    public string Derivatskennzeichen { get; set; } //27
    [StringLength(2)] public string SKR { get; set; } //30
    public int? BranchenLoesungsId { get; set; } //31
    [StringLength(16)] public string AnwendungsInformation { get; set; } //32
}
