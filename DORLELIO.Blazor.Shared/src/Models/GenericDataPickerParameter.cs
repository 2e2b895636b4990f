/*
 * Configures a generic data picker either for eager loading through an entity proxy or for lazy,
 * virtualized loading through a fetching function, together with the columns, grid selection mode
 * and ids already selected. Because the parameterless constructor is private and every property is
 * init-only, instances come from the two factory methods or from JSON deserialization through that
 * constructor. IsVirtualized tells the two modes apart by whether the fetching function is set.
 */
using Newtonsoft.Json;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;
using System;
using Telerik.Blazor;
using Telerik.DataSource;

namespace DORLELIO.Blazor.Shared.Models;

public class GenericDataPickerParameter<TViewModel, TDTO>
    where TViewModel : class, IId
    where TDTO : class, IId, new()
{
    //entry example: (GenericDataPickerHelper.GetName(nameof(EnumerationLocalizationDTO.Name)), (TelerikStringOperator.StartsWith, "")),
    public (string, object)[] Columns { get; init; }

    /*
     * Proxy and virtual data fetching function cannot be both null or both assigned
    */
    public IEntityProxy<TDTO> Proxy { get; init; }
    public Func<DataSourceRequest, Task<ViewDataEnvelopeDTO<TDTO>>> VirtualDataFetchingFunction { get; init; }
    public GridSelectionMode GridSelectionMode { get; init; }
    public List<Guid> AlreadySelectedEntries { get; init; }

    /// <summary>
    /// Checks only the fetching function, so a parameter from CreateAsEagerLoading reports false.
    /// </summary>
    public bool IsVirtualized => VirtualDataFetchingFunction != null;

    [JsonConstructor]
    private GenericDataPickerParameter() { }

    /// <summary>
    /// Builds a parameter for a DTO type T that may differ from TDTO; Proxy stays null.
    /// </summary>
    public static GenericDataPickerParameter<TViewModel, T> CreateAsLazyLoading<T>((string, object)[] columns, Func<DataSourceRequest, Task<ViewDataEnvelopeDTO<T>>> fetchingFunc, GridSelectionMode gridSelectionMode, List<Guid> alreadySelctedEntities)
        where T : class, IId, new()
    {
        return new GenericDataPickerParameter<TViewModel, T>()
        {
            Columns = columns,
            VirtualDataFetchingFunction = fetchingFunc,
            GridSelectionMode = gridSelectionMode,
            AlreadySelectedEntries = alreadySelctedEntities
        };
    }

    /// <summary>
    /// Keeps TDTO and leaves VirtualDataFetchingFunction null, so IsVirtualized is false.
    /// </summary>
    public static GenericDataPickerParameter<TViewModel, TDTO> CreateAsEagerLoading((string, object)[] columns, IEntityProxy<TDTO> proxy, GridSelectionMode gridSelectionMode, List<Guid> alreadySelctedEntities)
    {
        return new GenericDataPickerParameter<TViewModel, TDTO>()
        {
            Columns = columns,
            Proxy = proxy,
            GridSelectionMode = gridSelectionMode,
            AlreadySelectedEntries = alreadySelctedEntities
        };
    }
}
