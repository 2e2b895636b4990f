/*
 * Base class for Blazor Telerik grid components that show an in-memory list. On init, GetData
 * fills FilteredItems from Items, the grid is sized to the client window, and OnRead then filters,
 * pages and sorts FilteredItems for each grid request. Grid state is saved as JSON through the
 * settings service on every change and read back in OnGridInitialized, where saved enum filters
 * are rebuilt by Transform. Row clicks, double clicks and the context menu set SelectedItem and
 * SelectedRow and raise the callbacks. Delete asks for confirmation, removes the item from Items
 * and refilters.
 */
using BlazorContextMenu;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Logging;
using DORLELIO.Blazor.Services.Settings.Shared.Interfaces;
using DORLELIO.Blazor.Shared.Bases;
using DORLELIO.Blazor.Shared.Helpers;
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Blazor.Shared.Models;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.Models;
using Galbelix.Blazor.Interfaces;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.Json;
using Telerik.Blazor.Components;
using Telerik.Blazor.Components.Common.Grid.Column;
using Telerik.Blazor.Components.Common.Grid.State;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace DORLELIO.Blazor.Shared;

public abstract class GridBaseWithoutPageService<TDTO> : DetailsComponentBase where TDTO : class, new()
{
	[Inject]
	public IBlazorContextMenuService BlazorContextMenuService { get; set; }

	[Inject]
	public IDialogService DialogService { get; set; }

	[Inject]
	public IJSService JsService { get; set; }

	[Inject]
	public IInternalNavigationManager NavigationManager { get; set; }

	[Inject]
	public ILogger<GridBaseWithoutPageService<TDTO>> Logger { get; set; }

	[Inject]
	public ISettingsDataService SettingsDataService { get; set; }

	[Parameter]
	public TDTO SelectedItem { get; set; } = new();

	[Parameter]
	public EventCallback<TDTO> OnSelect { get; set; }

	[Parameter]
	public EventCallback<TDTO> OnMark { get; set; }

	[Parameter]
	public EventCallback<TDTO> SelectedItemChanged { get; set; }

	public List<TDTO> Items { get; set; }

	public List<TDTO> FilteredItems { get; set; } = [];

	public TelerikGrid<TDTO> GridRef { get; set; }

	/// <summary>
	/// Holds at most one item; every selection path replaces it with a one-element list of
	/// SelectedItem.
	/// </summary>
	public IEnumerable<TDTO> SelectedRow { get; set; } = [];

	public virtual string PageIdentifier { get; set; } = null;

	public readonly bool ColumnVirtualization = false;

	public readonly EditContext VoidContext = new(new object());

	public string GridHeight = "100%";
	public string GridWidth = "100%";
	public int GridRowHeight;

	public virtual string TitleDelete { get; set; } = "Datensatz löschen";

	public virtual string MessageDelete { get; set; } = "Möchten Sie diesen Datensatz wirklich löschen?";

	public virtual int PageSize { get; set; } = 20;
	public virtual bool ShowLoader { get; set; } = true;
	/// <summary>
	/// Replaced wholesale by ColumnsChanged, which then rebinds the grid.
	/// </summary>
	public abstract List<GridViewItem> AvailableColumns { get; set; }
	public abstract bool LoadReferences { get; set; }

	protected GridBaseWithoutPageService()
	{

	}

	/// <summary>
	/// The GetData task; its continuation clears the loader flag.
	/// </summary>
	Task dataLoaderHandel;
	protected override async Task OnInitializedAsync()
	{
		try
		{

			ShowLoader = true;
			dataLoaderHandel = GetData();
			// ContinueWith runs whether GetData completes or faults, so the loader is hidden in
			// both cases before sizing starts.
			await dataLoaderHandel.ContinueWith(x => { ShowLoader = false; });
			var dim = await JsService.GetClientDimension();
			// Sizing depends on the row count, so it must run after GetData has filled
			// FilteredItems; a null list counts as zero rows.
			var dimensions = GridHelpers.GetGridDimensions(dim,FilteredItems?.Count ?? 0);
			GridWidth = dimensions.GridWidth;
			GridRowHeight = dimensions.GridRowHeight;
			GridRef?.Rebind();
			// With null args OnGridInitialized restores no state and only calls StateHasChanged.
			await OnGridInitialized(args: null);
		}
		catch (Exception ex)
		{
			Logger.LogError(ex, nameof(OnInitializedAsync) + "()");
		}
	}

	/// <summary>
	/// Page, selection and filters are cleared on the event's own state object before serializing,
	/// so only layout such as columns and sorting is stored. Without a PageIdentifier, every save
	/// goes to a new random key.
	/// </summary>
	public virtual async Task OnGridStateChanged(GridStateEventArgs<TDTO> args)
	{
		args.GridState.Page = null;
		args.GridState.SelectedItems = [];
		args.GridState.FilterDescriptors = [];
		List<SettingDTO> settings= new()
		{
			new()
			{
				Category="GridState",
				Value= System.Text.Json.JsonSerializer.Serialize(args.GridState),
			},
		};

		if (!PageIdentifier.IsNullOrEmpty())
		{
			await SettingsDataService.SaveCategoryInSession("GridState", PageIdentifier, settings, true);
		}
		else
		{
			await SettingsDataService.SaveCategoryInSession("GridState", "GridState" + Guid.NewGuid().ToString(), settings, true);
		}


	}
	public virtual async Task OnGridInitialized(GridStateEventArgs<TDTO> args)
	{
		try
		{
			if (args != null)
			{
				args.GridState.SelectedItems = [];
				args.GridState.FilterDescriptors = [];
				// The key must match the one used in OnGridStateChanged; with no PageIdentifier a
				// fresh random key is read. When nothing is stored, "{}" yields a GridState with
				// default values.
				var settings = !PageIdentifier.IsNullOrEmpty() ? await SettingsDataService.ReadAsync("GridState", PageIdentifier,true) : await SettingsDataService.ReadAsync("GridState", "GridState" + Guid.NewGuid().ToString(), true);
				var json = settings?.FirstOrDefault()?.Value ?? "{}";
				var gridState = JsonSerializer.Deserialize<GridState<TDTO>>(json, new JsonSerializerOptions()
				{
					PropertyNameCaseInsensitive = true
				});


				if (gridState != null)
				{
					if (gridState.SelectedItems != null)
					{
						gridState.SelectedItems = [];
					}

					if (gridState.FilterDescriptors != null)
					{
						var filterDescriptors = new List<IFilterDescriptor>();

						foreach (var mem in gridState.FilterDescriptors)
						{
							// Filter values deserialize as JsonElement, so each descriptor is
							// rebuilt before the grid gets it.
							filterDescriptors.Add(Transform<TDTO>(mem));
						}

						gridState.FilterDescriptors = filterDescriptors;
					}

					args.GridState = gridState;


					GridRef?.SetStateAsync(gridState);
				}
			}
			StateHasChanged();

		}
		catch (Exception ex)
		{
			Logger.LogError(ex, nameof(OnGridInitialized) + "()");
		}
	}
	/// <summary>
	/// Copies composite filters recursively and keeps their logical operator. A leaf filter on an
	/// enum property gets its value as an int: a stored 3 read as JsonElement becomes (short)3,
	/// then int 3. Any other leaf is returned unchanged. If Member names no public property of T,
	/// GetProperty returns null and the access throws; OnGridInitialized logs that.
	/// </summary>
	public IFilterDescriptor Transform<T>(IFilterDescriptor filter)
	{
		IFilterDescriptor? result = filter;
		if (filter is CompositeFilterDescriptor)
		{
			var oldCompositeFilter = filter as CompositeFilterDescriptor;

			var newCompositeFilter = new CompositeFilterDescriptor
			{
				LogicalOperator = oldCompositeFilter.LogicalOperator
			};

			foreach (var memberFilter in oldCompositeFilter.FilterDescriptors)
			{
				newCompositeFilter.FilterDescriptors.Add(Transform<T>(memberFilter));
			}

			result = newCompositeFilter;
		}

		if (filter is FilterDescriptor)
		{
			var oldMemberFilter = filter as FilterDescriptor;

			var propertyType = typeof(T).GetProperty(oldMemberFilter.Member).PropertyType;

			if (propertyType.IsEnum)
			{
				if (oldMemberFilter.Value == null)
				{
					result = oldMemberFilter;
				}
				else
				{
					// A restored value is a JsonElement; another boxed number is converted.
					var currentSelection = oldMemberFilter.Value is JsonElement json ? json.GetInt16() : Convert.ToInt16(oldMemberFilter.Value);
					result = new FilterDescriptor(oldMemberFilter.Member, oldMemberFilter.Operator, (int)currentSelection);
				}
			}
			else
			{
				result = oldMemberFilter;
			}
		}
		return result;
	}

	public void ColumnsChanged(List<GridViewItem> availableColumns)
	{
		AvailableColumns = availableColumns;
		GridRef?.Rebind();
	}

	/// <summary>
	/// The default loads nothing and only shows all of Items. Overrides replace this step.
	/// </summary>
	public virtual async Task GetData()
	{
		try
		{

			await Task.CompletedTask;
			OnTextChange("");
		}
		catch (Exception ex)
		{
			Logger.LogError(ex, nameof(GetData) + "()");
		}
	}

	public async Task OnRowDblClick(GridRowClickEventArgs args)
	{
		try
		{
			// The cast throws if the row item is not a TDTO; the catch logs it.
			var selectedItem = (TDTO?)args.Item;

			if (OnSelect.HasDelegate)
			{
				await OnSelect.InvokeAsync(selectedItem);
			}
		}
		catch (Exception ex)
		{
			Logger.LogError(ex, nameof(OnRowDblClick) + "()");
		}
	}

	public async Task OnContextEdit(ItemClickEventArgs args)
	{
		try
		{
			// SelectedItem is set by Menu when the row is right-clicked.
			if (SelectedItem == null)
			{
				Logging.Log("[GridBase] OnContextEdit() SelectedItem is null");
				return;
			}

			if (OnSelect.HasDelegate)
			{
				await OnSelect.InvokeAsync(SelectedItem);
			}
		}
		catch (Exception ex)
		{
			Logger.LogError(ex, nameof(OnContextEdit) + "()");
		}
	}

	public virtual void Mark(TDTO selectedItem)
	{

	}
	/// <summary>
	/// Selects the right-clicked row through OnRowClick, then opens "ContextMenu" at the cursor. If
	/// the item is not a TDTO, SelectedItem becomes null, which the edit and delete handlers check
	/// for.
	/// </summary>
	public async void Menu(GridRowClickEventArgs args)
	{
		SelectedItem = args.Item as TDTO;
		SelectedRow = new List<TDTO> { SelectedItem };
		OnRowClick(new List<TDTO> { SelectedItem });
		if (args.EventArgs is MouseEventArgs)
		{
			MouseEventArgs mouseArgs = args.EventArgs as MouseEventArgs;
			await BlazorContextMenuService.ShowMenu("ContextMenu", (int)mouseArgs.ClientX, (int)mouseArgs.ClientY);
		}
	}

	/// <summary>
	/// Only the first item is used. The order is fixed: the two-way binding callback fires first,
	/// then OnMark, then the virtual Mark hook.
	/// </summary>
	public async void OnRowClick(IEnumerable<TDTO> items)
	{
		if (items == null || items.Count() == 0)
		{
			return;
		}
		SelectedItem = items.FirstOrDefault();
		SelectedRow = new List<TDTO> { SelectedItem };
		await SelectedItemChanged.InvokeAsync(SelectedItem);
		if (OnMark.HasDelegate)
		{
			await OnMark.InvokeAsync(SelectedItem);
		}
		Mark(SelectedItem);
	}
	public void OnRead(GridReadEventArgs args)
	{
		// ToDataSourceResult applies the request's filter, sort and paging, so data holds only the
		// current page.
		var result = FilteredItems.ToDataSourceResult(args.Request);
		var data = result.Data as List<TDTO>;
		var sortDescriptors = GridRef?.GetState()?.SortDescriptors;

		// String columns are re-sorted with TextHelper.CompareNatural, and nulls are treated as
		// empty. OrderBy is stable, so with several string sorts the last descriptor becomes
		// primary and the earlier ones break ties. The re-sort covers the current page only.
		foreach (SortDescriptor sortDesc in sortDescriptors ?? Enumerable.Empty<SortDescriptor>())
		{
			var firstItem = data.FirstOrDefault();

			if (firstItem != null)
			{
				var prop = firstItem.GetType().GetProperty(sortDesc.Member);

				if (prop != null && prop.PropertyType.Name.Equals("String"))
				{
					if (sortDesc.SortDirection == ListSortDirection.Ascending)
					{
						data = data.OrderBy(x => (string)prop.GetValue(x) ?? string.Empty, new CustomComparer<string>(TextHelper.CompareNatural)).ToList();
					}
					if (sortDesc.SortDirection == ListSortDirection.Descending)
					{
						data = data.OrderByDescending(x => (string)prop.GetValue(x) ?? string.Empty, new CustomComparer<string>(TextHelper.CompareNatural)).ToList();
					}
				}
			}
		}
		args.Data = data;
		args.Total = result.Total;
	}


	/// <summary>
	/// Matches are a case-insensitive substring of a public "Name" property, so "ab" matches
	/// "Grab". If Items is empty or TDTO has no Name, FilteredItems stays as it was and the grid is
	/// not rebound.
	/// </summary>
	public virtual void OnTextChange( string filtertext)
	{
		try
		{
			if (!string.IsNullOrEmpty(filtertext))
			{
				var item = Items.FirstOrDefault();
				if (item == null)
				{
					return;
				}
				var prop = item.GetType().GetProperty("Name", BindingFlags.Public | BindingFlags.Instance);
				if (prop != null)
				{
					FilteredItems = [];
					if (Items.Any())
					{
						foreach (var i in Items)
						{
							var text = i.TryGetProperty<string>("Name");
							if (text != null && text != string.Empty && text.ToLower().Contains(filtertext.ToLower()))
							{
								FilteredItems.Add(i);
							}
						}
					}
				}
			}
			else
			{
				// FilteredItems becomes the same list as Items, so later changes to Items show up
				// directly.
				FilteredItems = Items;
			}
			GridRef?.Rebind();
		}
		catch (Exception ex)
		{
			Logger.LogError(ex, nameof(OnTextChange) + "()");
		}
	}




	public async Task OnContextDelete(ItemClickEventArgs args)
	{
		if (SelectedItem == null)
		{
			return;
		}
		// The menu is hidden before the confirmation dialog opens.
		await BlazorContextMenuService.HideMenu("ContextMenu");
		await DeleteIfYes();
	}

	public virtual async Task DeleteIfYes()
	{
		if (!await DialogService.ShowYesNoPromptAsync(TitleDelete, MessageDelete))
		{
			return;
		}
		await DeleteItem();
	}

	/// <summary>
	/// The item is removed from Items. Refiltering with empty text drops any active text filter.
	/// The selection is reset to a new TDTO rather than null, and the binding is notified.
	/// </summary>
	public virtual async Task DeleteItem()
	{
		Items.Remove(SelectedItem);
		OnTextChange("");
		SelectedItem = new();
		SelectedRow = [];
		GridRef?.Rebind();
		await SelectedItemChanged.InvokeAsync(SelectedItem);
	}


}
