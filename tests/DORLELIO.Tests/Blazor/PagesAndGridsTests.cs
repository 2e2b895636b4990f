using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using Bunit;
using DORLELIO.Blazor.Shared;
using DORLELIO.Blazor.Shared.Bases;
using DORLELIO.Blazor.Shared.Components;
using DORLELIO.Blazor.Shared.Components.TopRow;
using DORLELIO.Blazor.Shared.Enums;
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Blazor.Shared.Models;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Azure;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Devices;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelDepartments;
using DORLELIO.Shared.Core.Enums.MasterDataModule.Devices;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.HotelDepartments;
using DORLELIO.Tests.Support;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Microsoft.Extensions.DependencyInjection;
using Telerik.Blazor.Components;
using Telerik.Blazor;
using Telerik.DataSource;
using Xunit;

namespace DORLELIO.Tests.Blazor;

/// <summary>The host's sign-in with one hotel whose permission string is given.</summary>
public sealed class SignIn : IAccessTokenProvider, IHotelSelectorService
{
    /// <summary>
    /// One class is registered for two interfaces. With a type pair, each AddSingleton call gets
    /// its own instance, which does no harm because SignIn holds no fields.
    /// </summary>
    public static void Register(IServiceCollection services) =>
        services.AddSingleton<IAccessTokenProvider, SignIn>().AddSingleton<IHotelSelectorService, SignIn>();

    /// <summary>
    /// Must run after Register and AddModules, since it resolves the API client through the caller.
    /// </summary>
    public static async Task AsAsync(IPMSApiClient api, string permissions)
    {
        // Sends one assignment whose two ids are new Guids on every call and whose third value is
        // the permission string. The returned list is ignored.
        await api.PostAsync<List<HotelAssignmentDTO>>(new List<HotelAssignmentDTO> { new(Guid.NewGuid(), Guid.NewGuid(), permissions) },
            "administration/Users", "GetHotelAssignmentsAsync");
    }
    /// <summary>
    /// Forwards with null options, so both overloads hand out the same kind of token.
    /// </summary>
    public ValueTask<AccessTokenResult> RequestAccessToken() => RequestAccessToken(null);
    /// <summary>
    /// Each call builds a new unsigned JWT with a random oid claim and a fixed name claim, and
    /// always reports Success, so every request yields a different oid.
    /// </summary>
    public ValueTask<AccessTokenResult> RequestAccessToken(AccessTokenRequestOptions options) => ValueTask.FromResult(new AccessTokenResult(
        AccessTokenResultStatus.Success, new AccessToken { Value = new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(
            claims: new[] { new Claim("oid", Guid.NewGuid().ToString()), new Claim("name", "Anna") })) }, null, null));
    /// <summary>
    /// The selector members do nothing and report the selector as hidden. The empty event accessors
    /// drop subscribers, so ToggleSelector never fires.
    /// </summary>
    public void ShowSelector() { }
    public void HideSelector() { }
    public bool IsVisible => false;
    public event EventHandler ToggleSelector { add { } remove { } }
}

/// <summary>
/// Passes the injected proxy to the base. SignInAndSeedAsync registers it as scoped so pages and
/// tests share one instance per test context.
/// </summary>
public sealed class Departments(IHotelDepartmentProxy proxy) : PageServiceBase<HotelDepartmentDTO>(proxy);

/// <summary>
/// Needs permission 1. MasterPageTests opens it with "4" and expects a redirect to 401 with "1".
/// </summary>
[CheckPermission(1)]
public class DepartmentsPage : MasterPageBase<HotelDepartmentDTO, Departments, DepartmentsPage>;

/// <summary>
/// Needs permission 0, which the detail and grid tests sign in with through "8".
/// </summary>
[CheckPermission(0)]
public class DepartmentPage : DetailPageBase<HotelDepartmentDTO, Departments, DepartmentPage>
{
    /// <summary>
    /// The detail test expects the URI to end with this path after SaveAsync.
    /// </summary>
    public override string MasterPage { get; set; } = "/departments";
    public override string TitleDelete { get; set; } = "Löschen";
    public override string MessageDelete { get; set; } = "Wirklich?";
    /// <summary>
    /// Plain settable properties, so the base can switch them. The detail test expects ShowDelete
    /// to be true once an existing item is loaded.
    /// </summary>
    public override bool ShowLoader { get; set; }
    public override bool ShowDelete { get; set; }
}

public class DepartmentsGrid : GridBase<HotelDepartmentDTO, Departments>
{
    public override List<GridViewItem> AvailableColumns { get; set; } = new();
    public override bool LoadReferences { get; set; }
    /// <summary>
    /// Key for the stored grid state; the grid test reads it back under "GridState/departments".
    /// </summary>
    public override string PageIdentifier { get; set; } = "departments";

    /// <summary>
    /// Builds the Telerik grid in code and routes its read, state-change and selection callbacks to
    /// GridBase's handlers, so loading rows, saving the sort and row selection all go through the
    /// base.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TelerikGrid<HotelDepartmentDTO>>(0);
        // Rows come only from OnRead, with no Data parameter, so a header click that sorts makes
        // the grid read again through the base.
        builder.AddAttribute(1, "OnRead", EventCallback.Factory.Create<GridReadEventArgs>(this, OnRead));
        builder.AddAttribute(2, "OnStateChanged", EventCallback.Factory.Create<GridStateEventArgs<HotelDepartmentDTO>>(this, OnGridStateChanged));
        builder.AddAttribute(3, "Sortable", true);
        builder.AddAttribute(4, "SelectionMode", GridSelectionMode.Single);
        // Single selection raises SelectedItemsChanged on a row click. OnRowClick then reaches the
        // test through the SelectedItemChanged parameter.
        builder.AddAttribute(5, "SelectedItemsChanged", EventCallback.Factory.Create<IEnumerable<HotelDepartmentDTO>>(this, OnRowClick));
        builder.AddAttribute(6, "GridColumns", (RenderFragment)(b =>
        {
            b.OpenComponent<GridColumn>(0);
            b.AddAttribute(1, "Field", "Name");
            b.CloseComponent();
        }));
        // Stores the rendered grid in GridRef for the base. Sequence numbers stay constant across
        // renders so diffing matches frames.
        builder.AddComponentReferenceCapture(7, r => GridRef = (TelerikGrid<HotelDepartmentDTO>)r);
        builder.CloseComponent();
    }
}

/// <summary>Signs in with the given permissions (hex, four a digit: "8" grants permission 0, "4" permission 1) and seeds departments tagged for the test.</summary>
public abstract class PagesHost(BackOfficeFixture backOffice) : BlazorHost(backOffice)
{
    /// <summary>
    /// Six hex characters of a new Guid, appended to seeded names so Mine finds only this test's
    /// records.
    /// </summary>
    protected readonly string tag = Guid.NewGuid().ToString("N")[..6];

    /// <summary>The stand-in back office is shared by the class's tests, so each test reads only its own records.</summary>
    protected async Task<List<HotelDepartmentDTO>> Mine(Departments departments) =>
        (await departments.GetAsync()).Where(d => d.Name.Contains(tag)).ToList();

    /// <summary>
    /// Order matters. All registrations must come before the first Get, because bUnit allows no new
    /// services once its provider is built.
    /// </summary>
    protected async Task<Departments> SignInAndSeedAsync(string permissions, params string[] names)
    {
        AddModules();
        Services.AddScoped<Departments>();
        SignIn.Register(Services);
        await SignIn.AsAsync(Get<IPMSApiClient>(), permissions);
        var departments = Get<Departments>();
        // The tag is appended without a separator, so "Küche" is stored as "Küche" followed by six
        // hex characters.
        foreach (var name in names)
            await departments.SaveAsync(new HotelDepartmentDTO { Name = name + tag });
        return departments;
    }
}

/// <summary>The list page base, on its own stand-in back office since it signs in with other permissions.</summary>
[Collection("Blazor")]
public class MasterPageTests(BackOfficeFixture backOffice) : PagesHost(backOffice)
{
    [Fact]
    public async Task MasterPage_CopiesTheSelectedRowAsANewRecord_AndOpensIt()
    {
        // Seeds exactly one department, so the Single call below finds it.
        var departments = await SignInAndSeedAsync("4", "Küche");
        var nav = Get<NavigationManager>();
        var page = Render<DepartmentsPage>();
        Assert.Equal(nav.Uri + "/Edit", page.Instance.DetailPage);

        var listChanged = 0;
        // Counts OnListChanged raises; the copy must raise it exactly once.
        departments.OnListChanged += (_, _) => listChanged++;
        var source = (await Mine(departments)).Single();
        page.Instance.SelectedItem = source;
        // Runs on the renderer's dispatcher. The copy is saved under the name plus "_copy", and
        // the page navigates to its edit URI.
        await page.InvokeAsync(page.Instance.OnCopyAsync);
        var all = await Mine(departments);
        // Relies on Mine keeping the service's order, with the original before the copy.
        Assert.Equal(new[] { "Küche" + tag, "Küche" + tag + "_copy" }, all.Select(d => d.Name));
        Assert.Equal((all[0].Id, "Küche" + tag), (source.Id, source.Name)); // the selected row stays as it was
        // The copy's new id follows "/Edit/", so the edit page opened the new record rather than
        // the source.
        Assert.EndsWith("/Edit/" + all[1].Id, nav.Uri);
        Assert.Equal(1, listChanged);
    }

    [Fact]
    public async Task Page_WithoutItsPermission_IsSentTo401()
    {
        // "1" does not carry the permission the list page asks for. WaitForAssertion allows the
        // redirect to arrive after the first render.
        await SignInAndSeedAsync("1");
        var nav = Get<NavigationManager>();
        Render<DepartmentsPage>().WaitForAssertion(() => Assert.EndsWith("/401", nav.Uri));
    }
}

/// <summary>The detail page base, the grid base with the grid service, and the top row.</summary>
[Collection("Blazor")]
public class PagesAndGridsTests(BackOfficeFixture backOffice) : PagesHost(backOffice)
{

    [Fact]
    public async Task DetailPage_LoadsByItemId_CopySavesANewRecord_AndDeleteAsksFirst()
    {
        // One seeded record supplies the id the page is asked to load.
        var departments = await SignInAndSeedAsync("8", "Service");
        var id = (await Mine(departments)).Single().Id;
        // Setting ItemId makes the page fetch that record, which may land after the first render,
        // hence the wait.
        var page = Render<DepartmentPage>(p => p.Add(c => c.ItemId, id));
        page.WaitForAssertion(() => Assert.Equal("Service" + tag, page.Instance.Item?.Name));
        Assert.True(page.Instance.ShowDelete);

        // Copy clears the id and appends "_copy". The tag sits inside the name, so it is removed
        // before comparing: "Service"+tag+"_copy" becomes "Service_copy".
        page.Instance.Copy();
        Assert.Equal((Guid.Empty, "Service_copy"), (page.Instance.Item.Id, page.Instance.Item.Name.Replace(tag, "")));
        // Saving the copy yields a new ItemId and navigates back to MasterPage, leaving two tagged
        // records.
        await page.InvokeAsync(page.Instance.SaveAsync);
        Assert.NotEqual(id, page.Instance.ItemId);
        Assert.EndsWith("/departments", Get<NavigationManager>().Uri);
        Assert.Equal(2, (await Mine(departments)).Count);

        // Delete waits for a confirmation modal, so its task is started and stays pending until
        // the "Ja" button is clicked.
        var modals = Modals();
        var deleting = page.InvokeAsync(page.Instance.Delete);
        modals.WaitForAssertion(() => modals.FindAll("button").Single(b => b.TextContent.Trim() == "Ja").Click());
        await deleting;
        // Only the original id remains, so the delete removed the copy the page had open.
        Assert.Equal(new[] { id }, (await Mine(departments)).Select(d => d.Id));
    }

    [Fact]
    public async Task DetailPage_SaveWithAFailingValidation_StaysOnThePage()
    {
        await SignInAndSeedAsync("8");
        var page = Render<DepartmentPage>();
        // EditContext exists only after the page has initialized, so the test waits before
        // attaching to it.
        page.WaitForAssertion(() => Assert.NotNull(page.Instance.EditContext));
        var messages = new ValidationMessageStore(page.Instance.EditContext);
        // Adds an error each time validation is requested, so validation fails and SaveAsync must
        // leave the URI unchanged.
        page.Instance.EditContext.OnValidationRequested += (_, _) => messages.Add(() => page.Instance.Item.Name, "Pflichtfeld");
        var nav = Get<NavigationManager>();
        var start = nav.Uri;
        await page.InvokeAsync(page.Instance.SaveAsync);
        Assert.Equal(start, nav.Uri);
    }

    [Fact]
    public async Task Grid_SortsNamesNaturally_SavesItsState_AndSelectsTheClickedRow()
    {
        // Ordinal sorting would place "Etage 10" before "Etage 2"; natural sorting reverses them.
        await SignInAndSeedAsync("8", "Etage 10", "Etage 2", "Bar");
        var selected = new List<HotelDepartmentDTO>();
        var copied = new List<HotelDepartmentDTO>();
        var grid = Render<DepartmentsGrid>(p => p.Add(c => c.SelectedItemChanged, d => selected.Add(d)).Add(c => c.OnCopy, d => copied.Add(d)));
        // Waits until OnRead has delivered all three tagged rows; rows from other tests may also
        // be present.
        grid.WaitForAssertion(() => Assert.Equal(3, grid.FindAll("tbody td").Count(td => td.TextContent.EndsWith(tag))));

        // Found and clicked on the renderer's thread, so no render can come between the two.
        await grid.InvokeAsync(() => grid.Find("th").ClickAsync(new Microsoft.AspNetCore.Components.Web.MouseEventArgs()));
        // With one column, each td is one row, so an index here matches the same tbody tr.
        var rows = grid.FindAll("tbody td").Select(td => td.TextContent).ToList();
        Assert.Equal(new[] { "Bar", "Etage 2", "Etage 10" }, rows.Where(r => r.EndsWith(tag)).Select(r => r.Replace(tag, "")));
        // The sort raised OnGridStateChanged, which stored the state under the page identifier,
        // including the sorted field's name.
        var saved = Settings.Store["GridState/departments"].Single().Value;
        Assert.Contains("\"Name\"", saved);

        // Clicks the row at the sorted position of "Etage 2"+tag.
        await grid.InvokeAsync(() => grid.FindAll("tbody tr")[rows.IndexOf("Etage 2" + tag)].ClickAsync(new Microsoft.AspNetCore.Components.Web.MouseEventArgs()));
        Assert.Equal("Etage 2" + tag, selected.Single().Name);
        // A context copy with null arguments hands the selected row to OnCopy.
        await grid.InvokeAsync(() => grid.Instance.OnContextCopy(null));
        Assert.Equal("Etage 2" + tag, copied.Single()?.Name);

        // A second grid restores the saved sort through the grid service as a page would.
        var args = new GridStateEventArgs<HotelDepartmentDTO> { GridState = new() };
        await Get<IGridService>().OnGridInitialized(args, "departments", null);
        // Ascending is the direction a first header click sets.
        Assert.Equal(ListSortDirection.Ascending, args.GridState.SortDescriptors.Single().SortDirection);
    }

    [Fact]
    public async Task GridService_RestoresASavedEnumFilterWithItsSort()
    {
        var grids = Get<IGridService>();
        var state = new GridState<DeviceDTO> { SortDescriptors = new List<SortDescriptor> { new("Name", ListSortDirection.Descending) },
            FilterDescriptors = new List<IFilterDescriptor> { new FilterDescriptor("Type", FilterOperator.IsEqualTo, DeviceType.Printer) } };
        // Saves the state under "devices", then reads it back into an empty state.
        await grids.OnGridStateChanged(new GridStateEventArgs<DeviceDTO> { GridState = state }, "devices");
        var args = new GridStateEventArgs<DeviceDTO> { GridState = new() };
        await grids.OnGridInitialized(args, "devices", null);
        Assert.Equal(ListSortDirection.Descending, args.GridState.SortDescriptors.Single().SortDirection);
        // The restored filter value comes back as the enum's int, not as a DeviceType.
        Assert.Equal((int)DeviceType.Printer, ((FilterDescriptor)args.GridState.FilterDescriptors.Single()).Value);
    }

    [Fact]
    public void TopRow_EditSwitchesMode_SaveWaitsForCanClickSave_AndTheManagerRerenders()
    {
        var mode = TopRowMode.Details;
        var canSave = false;
        var saves = 0;
        var row = Render<STTopRow>(p => p.Add(c => c.Mode, mode).Add(c => c.ModeChanged, m => mode = m)
            .Add(c => c.ShowSaveAndCopy, false).Add(c => c.ShowSaveAndNew, false)
            .Add(c => c.CanClickSave, () => canSave).Add(c => c.OnSaveClicked, () => saves++));
        // In Details mode this button reports Edit through ModeChanged.
        row.Find("#save_copy_dropdown button").Click();
        Assert.Equal(TopRowMode.Edit, mode);
        // Save stays disabled while CanClickSave returns false.
        Assert.True(row.Find("#toprow-save").HasAttribute("disabled"));

        // Changing canSave alone does not update the button. Raising the manager's state-changed
        // event makes the row render again and read CanClickSave anew.
        canSave = true;
        row.InvokeAsync(() => Get<ITopRowManager>().InvokeStateChanged(this, EventArgs.Empty));
        row.Find("#toprow-save").Click();
        Assert.Equal(1, saves);
    }

    [Fact]
    public void DetailPage_ShowsTopRowAndDetails()
    {
        // Renders both layout shells with plain text content and checks the wrapper class names
        // they emit.
        var page = Render<DetailPage<object>>(p => p.Add(c => c.TopRowChildContent, "<nav>top</nav>").Add(c => c.DetailsChildContent, "Inhalt"));
        Assert.Equal("Inhalt", page.Find(".details-div").TextContent);
        Assert.Contains("ghostbar", page.Markup);
        Assert.Contains("masterpage-content", Render<MasterPage>(p => p.AddChildContent("x")).Markup);
    }
}
