namespace DORLELIO.Shared.Services.Http.Shared.Models;

/// <summary>
/// Narrows a query: Pick keeps only the given ids, Ignore drops them; StartPosition skips and
/// ItemsQuantity takes (see DataQueryHelper.AppendToQuery).
/// </summary>
public class DataQuery
{
    public IEnumerable<Guid> Pick { get; set; }

    public IEnumerable<Guid> Ignore { get; set; }

    public int? StartPosition { get; set; }

    public int? ItemsQuantity { get; set; }
}
