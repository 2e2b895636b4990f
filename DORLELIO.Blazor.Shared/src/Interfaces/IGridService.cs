/*
 * Grid helper contract that handles Telerik grid state changes and grid initialization per
 * identifier string, receiving the grid reference on initialization, and transforms filter
 * descriptors for a type.
 */
using System.Threading.Tasks;
using Telerik.Blazor.Components;
using Telerik.DataSource;

namespace DORLELIO.Blazor.Shared.Interfaces
{
    /// <remarks>
    /// Method comments are defined within the implementation class!
    /// </remarks>
    public interface IGridService
    {
        Task OnGridStateChanged<TDTO>(GridStateEventArgs<TDTO> args, string identifier);
        Task OnGridInitialized<TDTO>(GridStateEventArgs<TDTO> args, string identifier, Telerik.Blazor.Components.TelerikGrid<TDTO> gridRef);
        IFilterDescriptor Transform<T>(IFilterDescriptor filter);
    }
}
