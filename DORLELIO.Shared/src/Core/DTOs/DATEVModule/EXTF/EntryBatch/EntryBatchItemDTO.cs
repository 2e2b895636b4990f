/*
 * Describes one booking line of an entry batch, with DataAnnotations limits on amounts and text
 * lengths and an Order number on each field; EntryBatchDTO collects these items in its BatchItems
 * list.
 */
using System;
using DORLELIO.Shared.Core.Extensions;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.DATEVModule.EXTF.EntryBatch;

public class EntryBatchItemDTO
{
    [Required]
    [Order(2)]
    public string SollHabenKz { get; set; } = "S";
    /// <summary>
    /// The range starts at 0.01, so an amount of 0.00 or any negative amount fails validation.
    /// </summary>
    [Required]
    [Order(1)]
    [Range(0.01, 9999999999.99)]
    public decimal Umsatz { get; set; }
    /// <summary>
    /// When set it must be exactly three characters; null passes, because StringLength does not
    /// check null.
    /// </summary>
    [Order(3)]
    [StringLength(3, MinimumLength = 3)]
    public string WKZUmsatz { get; set; }
    /// <summary>
    /// The empty default fails Required, which rejects empty strings by default, so every item must
    /// set an account.
    /// </summary>
    [Required]
    [Order(7)]
    [StringLength(9)]
    public string Konto { get; set; } = "";
    [Required]
    [Order(8)] 
    [StringLength(9)]
    public string GegenKonto { get; set; } = "";
    [Order(9)]
    [StringLength(4)]
    public string BUSchluessel { get; set; }
    [Required]
    [Order(10)]
    public DateOnly BelegDatum { get; set; }
    [Order(11)]
    [StringLength(36)]
    public string BelegFeld1 { get; set; }
    [Order(14)]
    [StringLength(60)]
    public string Buchungstext { get; set; }
    [Order(20)]
    [StringLength(210)]
    public string BelegLink { get; set; }
    [Order(37)]
    [StringLength(36)]
    public string Kost1 { get; set; }
    [Order(95)]
    [StringLength(30)]
    public string AuftragsNummer { get; set; }
    [Order(96)]
    [StringLength(2)]
    public string BuchungsTyp { get; set; } = "SO";
    /// <summary>
    /// Defaults to 1; Range allows only 0, 1 or null.
    /// </summary>
    [Order(114)]
    [Range(0, 1)]
    public int? Festschreibung { get; set; } = 1;
    [Order(115)]
    public DateOnly? LeistungsDatum { get; set; }
    [Order(116)]
    public DateOnly? DatumZuordnungSteuerPeriode { get; set; }
    [Order(118)]
    [StringLength(1)]
    public string GeneralUmkehr { get; set; }
    [Order(119)]
    [Range(0, 99.99)]
    public decimal? Steuersatz { get; set; }
    [Order(120)]
    [StringLength(2)]
    public string Land { get; set; }
}
