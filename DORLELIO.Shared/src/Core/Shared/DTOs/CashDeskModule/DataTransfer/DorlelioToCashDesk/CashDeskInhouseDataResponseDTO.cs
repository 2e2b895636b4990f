/*
 * A plain data holder with one settable string property and no behavior.
 */
using System.ComponentModel.DataAnnotations;
using System.Net.Http.Json;
using System.Text.Json;

namespace DORLELIO.Shared.Core.Shared.DTOs.CashDeskModule.DataTransfer.DorlelioToCashDesk
{
  public class CashDeskInhouseDataResponseDTO
  {
    public string CashDeskInhouseData { get; set; }
  }
}
