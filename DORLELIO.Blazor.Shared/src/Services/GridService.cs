/*
 * Persists Telerik grid state per identifier through the settings data service and restores it
 * when a grid initializes. OnGridStateChanged strips paging and selection, serializes the state as
 * JSON and saves it to the session under the GridState category. OnGridInitialized reads the state
 * back, deserializes it case-insensitively and runs every filter through Transform, which rebuilds
 * enum filters whose values come back as JSON elements.
 */
using System.Text.Json;
using DORLELIO.Blazor.Services.Settings.Shared.Interfaces;
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Shared.Core.Models;
using Telerik.Blazor.Components;
using Telerik.DataSource;

namespace DORLELIO.Blazor.Shared.Services;

internal class GridService : IGridService
{
    private readonly ISettingsDataService settingsDataService;

    public GridService(ISettingsDataService settingsDataService)
    {
        this.settingsDataService = settingsDataService;
    }

    public async Task OnGridStateChanged<TDTO>(GridStateEventArgs<TDTO> args, string identifier)
    {
        // Page and selection are cleared before saving, so a restored grid starts on its default
        // page with nothing selected.
        args.GridState.Page = null;
        args.GridState.SelectedItems = new List<TDTO>();
        List<SettingDTO> settingIdentifier = new List<SettingDTO>()
        {
            new SettingDTO()
            {
                Category = "GridState", Value = JsonSerializer.Serialize(args.GridState)
            }
        };
        await settingsDataService.SaveCategoryInSession("GridState", identifier, settingIdentifier);
    }


    public async Task OnGridInitialized<TDTO>(GridStateEventArgs<TDTO> args, string identifier,
        TelerikGrid<TDTO> gridRef)
    {
        if (args == null) return;

        args.GridState.SelectedItems = new List<TDTO>();
        var settingsResult =
            await settingsDataService.ReadAsync("GridState", identifier);
        // When no setting is stored, the state falls back to "{}", which deserializes to a default
        // GridState.
        string? gridState = settingsResult?.FirstOrDefault()?.Value;
        gridState ??= "{}";
        var stateDeserialized =
            JsonSerializer.Deserialize<GridState<TDTO>>(gridState, new JsonSerializerOptions()
            {
                PropertyNameCaseInsensitive = true
            });

        if (stateDeserialized != null)
        {
            stateDeserialized.SelectedItems = new List<TDTO>();
            if (stateDeserialized.FilterDescriptors != null)
            {
                var transformedFilteDescriptors = new List<IFilterDescriptor>();
                foreach (var desc in stateDeserialized.FilterDescriptors)
                {
                    transformedFilteDescriptors.Add(Transform<TDTO>(desc));
                }
                stateDeserialized.FilterDescriptors = transformedFilteDescriptors;
            }
            args.GridState = stateDeserialized;
            // gridRef may be null; the state is then applied only through args.GridState.
            gridRef?.SetStateAsync(stateDeserialized);
        }
    }

    /// <summary>
    /// Rebuilds composite filters recursively, keeping each logical operator, and returns every
    /// other descriptor unchanged unless it is a leaf filter on an enum property of T.
    /// </summary>
    public IFilterDescriptor Transform<T>(IFilterDescriptor filter)
    {
        IFilterDescriptor returnValue = filter;
        if (filter is CompositeFilterDescriptor)
        {
            var comp = filter as CompositeFilterDescriptor;
            var transformedComp = new CompositeFilterDescriptor()
            {
                LogicalOperator = comp.LogicalOperator
            };
            foreach (var descr in comp.FilterDescriptors)
            {
                transformedComp.FilterDescriptors.Add(Transform<T>(descr));
            }

            returnValue = transformedComp;
        }

        if (filter is FilterDescriptor)
        {
            var descriptor = filter as FilterDescriptor;
            // A member name that is not a public property of T leaves the filter unchanged.
            if (typeof(T).GetProperty(descriptor.Member) != null
                && typeof(T).GetProperty(descriptor.Member).PropertyType.IsEnum)
            {
                if (descriptor.Value == null)
                {
                    // Es ist ein lookup-Spaltenfilter, aber ohne einen Wert
                    returnValue = descriptor;
                }
                else
                {
                    // A restored value is a JsonElement; another boxed number is converted.
                    short val = descriptor.Value is JsonElement json ? json.GetInt16() : Convert.ToInt16(descriptor.Value);
                    // For example, a stored value 2 arrives as a JsonElement, is read as short 2
                    // and is stored as int 2 instead of the JsonElement.
                    returnValue = new FilterDescriptor(descriptor.Member, descriptor.Operator, (int)val);
                }
            }
            else
            {
                returnValue = descriptor;
            }
        }

        return returnValue;
    }
}
