/*
 * Carries a page of items, Telerik aggregate groups and a total item count.
 */
using Telerik.DataSource;

namespace DORLELIO.Shared.Core.DTOs.Shared;

public class ViewDataEnvelopeDTO<T> {
    public List<AggregateFunctionsGroup> GroupedData { get; set; }
    public List<T> CurrentPageData { get; set; }
    public int TotalItemCount { get; set; }
}
