/*
 * A rate offered in a search result, priced from its invoice items.
 */
using System;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using System.Collections.Generic;
using System.Linq;

namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.Events.EventSearch;

public class EventSearchPackageRate
{
    public string RateName { get; set; }
    public Guid RateId { get; set; }
    public List<InvoiceItemDTO> InvoiceItems { get; set; }
    public decimal Price
    {
        // Sum of the items' TotalPrice, so items of 100 and 50.50 give 150.50; a null or empty
        // list gives 0.
        get => InvoiceItems?.Sum(x => x.TotalPrice) ?? 0;
        init { }   // setter is disallowed to prevent entitity framework failure
    }
}
