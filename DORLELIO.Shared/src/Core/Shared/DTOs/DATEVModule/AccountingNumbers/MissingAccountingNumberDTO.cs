/*
 * Data entry for one accounting number with a type, a description, a change flag and a label
 * computed from the number length.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.Shared.DTOs.DATEVModule.AccountingNumbers
{
  public class MissingAccountingNumberDTO : EntityDTO, IId
  {
    public int AccountingNumberLength { get; set; }
    public MissingAccountingNumberType AccountingType { get; set; }
    public string AccountingNumberLabel
    {
      // A length of 0 gives an empty label, and a length of 4 gives "4 stellige Kto-Nr.".
      get => this.AccountingNumberLength == 0 ? "" : $"{this.AccountingNumberLength} stellige Kto-Nr.";
    }
    public string AccountingNumber { get; set; }
    public string Description { get; set; }
    public bool HasChanged { get; set; }
  }
}
