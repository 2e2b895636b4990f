/*
 * Groups MissingAccountingNumberDTO entries with a shared length value, and creates the list on
 * first read so callers can add to it without a null check.
 */
using DORLELIO.Shared.Core.Shared.DTOs.DATEVModule.AccountingNumbers;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.Shared.DTOs.DATEVModule.AccountingNumbers
{
  public class MissingAccountingNumbersDTO
  {
    private List<MissingAccountingNumberDTO> missingNumbers;

    public int AccountingNumberLength { get; set; }
    public List<MissingAccountingNumberDTO> MissingNumbers
    {
      get
      {
        // The setter accepts null, and the next read then swaps in a new empty list.
        if (this.missingNumbers == null)
          this.missingNumbers = new List<MissingAccountingNumberDTO>();
        return this.missingNumbers;
      }
      set { this.missingNumbers = value; }
    }
  }
}
