namespace DORLELIO.Shared.Core.DTOs.Auxiliaries;

public class ModifyInvoiceItemsResultDTO
{
}
