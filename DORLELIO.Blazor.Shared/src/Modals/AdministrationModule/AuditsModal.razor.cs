/*
 * Shows the change history of one referenced object in a modal popup. It has a Historie tab, and
 * for contracts a Journal tab placed before it. OnInitializedAsync runs once: it asks the audit
 * proxy and the journal proxy for entries belonging to ReferenceId and turns both into
 * AuditModalViewModel rows, held in two lists. BuildRenderTree then gives each list, sorted newest
 * first, to its own sortable grid. The header cross icon and the footer button both call
 * CloseAsync, which closes the cascaded Blazored modal instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

using Blazored.Modal;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using Newtonsoft.Json;

using DORLELIO.Shared.AdministrationModule.Interfaces.Audits;
using DORLELIO.Shared.AdministrationModule.Interfaces.Journals;
using DORLELIO.Shared.Core.Enums.AdminstrationModule.Journals;
using DORLELIO.Shared.Core.Extensions;

using Galbelix.Blazor.Components.GalbelixComponents.Button;
using Galbelix.Blazor.Components.GalbelixComponents.Grid;
using Galbelix.Blazor.Components.GalbelixComponents.Popup;
using Galbelix.Blazor.Components.GalbelixComponents.TabControl;

namespace DORLELIO.Blazor.Shared.Modals.AdministrationModule;

public class AuditsModal : ComponentBase
{
    /// <summary>
    /// Source of the Historie tab's entries, queried once with ReferenceId during initialization.
    /// </summary>
    [Inject] 
    private IAuditsProxy auditsProxy { get; set; }
    /// <summary>
    /// Source of the Journal tab's entries, queried with the same ReferenceId, which is passed as
    /// the object id.
    /// </summary>
    [Inject] 
    private IJournalProxy journalProxy { get; set; }

    /// <summary>
    /// Blazored.Modal supplies this when the component is shown through its modal service, and both
    /// close actions depend on it.
    /// </summary>
    [CascadingParameter]
    public BlazoredModalInstance ModalInstance { get; set; }

    /// <summary>
    /// Read only in OnInitializedAsync, so changing it after the first render does not reload the
    /// rows.
    /// </summary>
    [Parameter] 
    public Guid ReferenceId { get; set; }

    /// <summary>
    /// Only decides whether the Journal tab is rendered. Both proxies are queried whatever its
    /// value.
    /// </summary>
    [Parameter] 
    public ObjectType ObjectType { get; set; }
    /// <summary>
    /// Shown as the popup heading, with Historie used when the caller passes nothing.
    /// </summary>
    [Parameter] 
    public string Title { get; set; } = "Historie";

    /// <summary>
    /// Rows built from audit entries, kept in the order the proxy returned them; they are sorted
    /// only when read through the ordered property below.
    /// </summary>
    private readonly List<AuditModalViewModel> auditViewModels = new();
    /// <summary>
    /// Rows built from journal entries. TableName stays null because the journal mapping never sets
    /// it, and the Journal grid has no table column.
    /// </summary>
    private readonly List<AuditModalViewModel> journalViewModels = new();

    /// <summary>
    /// Sorts newest first on every access and returns a new list, so each render passes the grid a
    /// fresh instance. OrderByDescending is stable, so rows with equal timestamps keep the proxy's
    /// order.
    /// </summary>
    private List<AuditModalViewModel> orderedAndFilteredAuditViewModels => auditViewModels.OrderByDescending(x => x.DateTime).ToList();
    /// <summary>
    /// The same newest-first copy for the journal rows, read only by the Journal tab.
    /// </summary>
    private List<AuditModalViewModel> orderedAndFilteredJournalViewModels => journalViewModels.OrderByDescending(x => x.DateTime).ToList();

    /// <summary>
    /// While the awaits are pending, Blazor renders with the lists still empty. The filled lists
    /// reach the grids on the render that follows completion.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        // Audit entries carry their values as JSON text. Each value is parsed and written back
        // indented, so the pre block in the grid shows one property per line.
        foreach (var audit in await auditsProxy.GetForReferenceIdAsync(ReferenceId))
        {
            // A null value becomes an empty string, which SerializeObject below writes as a pair
            // of double quotes. Text that is not valid JSON makes DeserializeObject throw out of
            // this method.
            var oldValues = audit.OldValues == null
                ? ""
                : JsonConvert.DeserializeObject(audit.OldValues);
            // Same handling for the new values. For example, {"A":1,"B":2} comes out as an opening
            // brace, one line per property indented by two spaces, and a closing brace.
            var newValues = audit.NewValues == null
                ? ""
                : JsonConvert.DeserializeObject(audit.NewValues);

            // EntryName falls back to an empty string. TableName and UserName are copied as they
            // are, null included.
            auditViewModels.Add(new AuditModalViewModel
            {
                DateTime = audit.DateTime,
                 
                OldValues = JsonConvert.SerializeObject(oldValues, Formatting.Indented),
                NewValues = JsonConvert.SerializeObject(newValues, Formatting.Indented),

                TableName = audit.TableName,
                EntryName = audit.EntryName ?? "",
                UserName = audit.UserName
            });
        }

        // Journal entries are shown as stored: their old and new values are copied without JSON
        // formatting, and the action label comes from the entry type's description.
        foreach (var journal in await journalProxy.GetForObjectIdAsync(ReferenceId))
        {
            // The journal time is nullable, and .Value throws InvalidOperationException for an
            // entry without a time, which ends the load.
            var viewModel = new AuditModalViewModel
            {
                DateTime = journal.DateTime.Value,
                OldValues = journal.OldValue,
                NewValues = journal.NewValue,
                EntryName = journal.Type.GetDescription(),
                UserName = journal.UserName
            };

            if(journal.AdditionalInfo != null)
            {
                viewModel.EntryName += $" ({journal.AdditionalInfo})";
            }

            journalViewModels.Add(viewModel);
        }
    }

    /// <summary>
    /// Closes the modal with a non-cancelled result and no payload.
    /// </summary>
    private async Task CloseAsync()
    {
        await ModalInstance.CloseAsync();
    }

    /// <summary>
    /// Each numbered call carries a sequence number that Blazor's diffing uses to match frames
    /// between renders. These numbers must stay constants tied to their call site and rise through
    /// the code; they are never computed at runtime.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The popup receives its header, content and footer as RenderFragment attributes.
        builder.OpenComponent<STPopupTemplate>(0);
        builder.AddAttribute(1, "FooterCssClass", "d-flex flex-wrap gap-1 margin-left-auto");
        builder.AddAttribute(2, "STPopupHeader", (RenderFragment)(header =>
        {
            header.OpenElement(3, "h3");
            header.AddContent(4, Title);
            header.CloseElement();
            header.AddMarkupContent(5, "\r\n\r\n        ");
            header.OpenElement(6, "span");
            header.AddAttribute(7, "class", "fa-solid fa-x");
            // The plain span gets its click handler through EventCallback.Factory with this
            // component as receiver, so the component re-renders after CloseAsync completes.
            header.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CloseAsync));
            header.CloseElement();
        }));
        builder.AddAttribute(9, "STPopupContent", (RenderFragment)(content =>
        {
            content.OpenComponent<STTabControl>(10);
            content.AddAttribute(11, "ChildContent", (RenderFragment)(tabs =>
            {
                // The Journal tab exists only for contracts. Its frames carry their own sequence
                // numbers, so adding or removing it leaves the Historie tab's frames matched by
                // the diff.
                if (ObjectType == ObjectType.Contract)
                {
                    tabs.OpenComponent<STTabPage>(12);
                    tabs.AddAttribute(13, "TabHeader", (RenderFragment)(tabHeader =>
                        tabHeader.AddMarkupContent(14, "<a>Journal</a>")));
                    tabs.AddAttribute(15, "PageContent", (RenderFragment)(page =>
                    {
                        page.OpenElement(16, "div");
                        page.AddAttribute(17, "class", "st-page-content bg-lightblue2 grid-container-1");
                        page.OpenComponent<STGrid<AuditModalViewModel>>(18);
                        page.AddAttribute(19, "Sortable", true);
                        // Receives a freshly sorted copy on each render. Sortable lets the user
                        // reorder the rows afterwards.
                        page.AddAttribute(20, "Data", orderedAndFilteredJournalViewModels);
                        // Both empty templates carry the same no-history text, so the message is
                        // identical whichever one the grid shows.
                        page.AddAttribute(21, "NoDataTemplate", (RenderFragment)(empty =>
                            empty.AddMarkupContent(22, "\r\n                                         Keine Historie vorhanden\r\n                                     ")));
                        page.AddAttribute(23, "NoRecordsTemplate", (RenderFragment)(empty =>
                            empty.AddMarkupContent(24, "\r\n                                         Keine Historie vorhanden\r\n                                     ")));
                        page.AddAttribute(25, "GridColumns", (RenderFragment)(columns =>
                        {
                            columns.OpenComponent<STGridColumn<AuditModalViewModel>>(26);
                            columns.AddAttribute(27, "Title", "Zeitpunkt");
                            columns.AddAttribute(28, "Template", (RenderFragment<AuditModalViewModel>)(row => cell =>
                            {
                                cell.OpenElement(29, "span");
                                // Journal times are printed as stored, as day.month.year with
                                // 24-hour hours and minutes. The Historie tab converts its times
                                // to local time first; this column does not.
                                cell.AddContent(30, row.DateTime.ToString("dd.MM.yyyy HH:mm"));
                                cell.CloseElement();
                            }));
                            columns.CloseComponent();
                            columns.AddMarkupContent(31, "\r\n                                    ");
                            columns.OpenComponent<STGridColumn<AuditModalViewModel>>(32);
                            columns.AddAttribute(33, "Title", "Nutzer");
                            // Field columns take an expression that selects the property. The
                            // value columns use Templates to control their markup.
                            columns.AddAttribute(34, "Field", (Expression<Func<AuditModalViewModel, object>>)(x => x.UserName));
                            columns.CloseComponent();
                            columns.AddMarkupContent(35, "\r\n                                    ");
                            columns.OpenComponent<STGridColumn<AuditModalViewModel>>(36);
                            columns.AddAttribute(37, "Title", "Aktion");
                            columns.AddAttribute(38, "Field", (Expression<Func<AuditModalViewModel, object>>)(x => x.EntryName));
                            columns.CloseComponent();
                            columns.AddMarkupContent(39, "\r\n                                    ");
                            columns.OpenComponent<STGridColumn<AuditModalViewModel>>(40);
                            columns.AddAttribute(41, "Title", "Alte Werte");
                            columns.AddAttribute(42, "Template", (RenderFragment<AuditModalViewModel>)(row => cell =>
                            {
                                // pre keeps the line breaks of the value text. AddContent inserts
                                // the value as text, so markup characters in stored values are
                                // shown literally, not rendered.
                                cell.OpenElement(43, "pre");
                                cell.OpenElement(44, "code");
                                cell.AddContent(45, row.OldValues);
                                cell.CloseElement();
                                cell.CloseElement();
                            }));
                            columns.CloseComponent();
                            columns.AddMarkupContent(46, "\r\n                                    ");
                            columns.OpenComponent<STGridColumn<AuditModalViewModel>>(47);
                            columns.AddAttribute(48, "Title", "Neue Werte");
                            columns.AddAttribute(49, "Template", (RenderFragment<AuditModalViewModel>)(row => cell =>
                            {
                                cell.OpenElement(50, "pre");
                                cell.OpenElement(51, "code");
                                cell.AddContent(52, row.NewValues);
                                cell.CloseElement();
                                cell.CloseElement();
                            }));
                            columns.CloseComponent();
                        }));
                        page.CloseComponent();
                        page.CloseElement();
                    }));
                    tabs.CloseComponent();
                }

                // The Historie tab is emitted on every render, after the Journal tab when that tab
                // is present.
                tabs.OpenComponent<STTabPage>(53);
                tabs.AddAttribute(54, "TabHeader", (RenderFragment)(tabHeader =>
                    tabHeader.AddMarkupContent(55, "\r\n                    Historie\r\n                ")));
                tabs.AddAttribute(56, "PageContent", (RenderFragment)(page =>
                {
                    page.OpenElement(57, "div");
                    page.AddAttribute(58, "class", "st-page-content bg-lightblue2 grid-container-1");
                    page.OpenComponent<STGrid<AuditModalViewModel>>(59);
                    page.AddAttribute(60, "Sortable", true);
                    // Audit rows, newest first, carrying the indented JSON produced in
                    // OnInitializedAsync.
                    page.AddAttribute(61, "Data", orderedAndFilteredAuditViewModels);
                    page.AddAttribute(62, "NoDataTemplate", (RenderFragment)(empty =>
                        empty.AddMarkupContent(63, "\r\n                                     Keine Historie vorhanden\r\n                                 ")));
                    page.AddAttribute(64, "NoRecordsTemplate", (RenderFragment)(empty =>
                        empty.AddMarkupContent(65, "\r\n                                     Keine Historie vorhanden\r\n                                 ")));
                    page.AddAttribute(66, "GridColumns", (RenderFragment)(columns =>
                    {
                        columns.OpenComponent<STGridColumn<AuditModalViewModel>>(67);
                        columns.AddAttribute(68, "Title", "Zeitpunkt");
                        columns.AddAttribute(69, "Template", (RenderFragment<AuditModalViewModel>)(row => cell =>
                        {
                            cell.OpenElement(70, "span");
                            // ToLocalTime treats a value of unspecified kind as UTC and returns a
                            // value already marked local unchanged, so UTC and unspecified
                            // timestamps both show as local time.
                            cell.AddContent(71, row.DateTime.ToLocalTime().ToString("dd.MM.yyyy HH:mm"));
                            cell.CloseElement();
                        }));
                        columns.CloseComponent();
                        columns.AddMarkupContent(72, "\r\n                                ");
                        columns.OpenComponent<STGridColumn<AuditModalViewModel>>(73);
                        columns.AddAttribute(74, "Title", "Nutzer");
                        columns.AddAttribute(75, "Field", (Expression<Func<AuditModalViewModel, object>>)(x => x.UserName));
                        columns.CloseComponent();
                        columns.AddMarkupContent(76, "\r\n                                ");
                        columns.OpenComponent<STGridColumn<AuditModalViewModel>>(77);
                        columns.AddAttribute(78, "Title", "Tabelle");
                        // Only the Historie grid has a table column, because journal rows leave
                        // TableName null.
                        columns.AddAttribute(79, "Field", (Expression<Func<AuditModalViewModel, object>>)(x => x.TableName));
                        columns.CloseComponent();
                        columns.AddMarkupContent(80, "\r\n\r\n                                ");
                        columns.OpenComponent<STGridColumn<AuditModalViewModel>>(81);
                        columns.AddAttribute(82, "Title", "Name");
                        columns.AddAttribute(83, "Field", (Expression<Func<AuditModalViewModel, object>>)(x => x.EntryName));
                        columns.CloseComponent();
                        columns.AddMarkupContent(84, "\r\n                                ");
                        columns.OpenComponent<STGridColumn<AuditModalViewModel>>(85);
                        columns.AddAttribute(86, "Title", "Alte Werte");
                        columns.AddAttribute(87, "Template", (RenderFragment<AuditModalViewModel>)(row => cell =>
                        {
                            // The indented JSON keeps its line layout inside pre.
                            cell.OpenElement(88, "pre");
                            cell.OpenElement(89, "code");
                            cell.AddContent(90, row.OldValues);
                            cell.CloseElement();
                            cell.CloseElement();
                        }));
                        columns.CloseComponent();
                        columns.AddMarkupContent(91, "\r\n                                ");
                        columns.OpenComponent<STGridColumn<AuditModalViewModel>>(92);
                        columns.AddAttribute(93, "Title", "Neue Werte");
                        columns.AddAttribute(94, "Template", (RenderFragment<AuditModalViewModel>)(row => cell =>
                        {
                            cell.OpenElement(95, "pre");
                            cell.OpenElement(96, "code");
                            cell.AddContent(97, row.NewValues);
                            cell.CloseElement();
                            cell.CloseElement();
                        }));
                        columns.CloseComponent();
                    }));
                    page.CloseComponent();
                    page.CloseElement();
                }));
                tabs.CloseComponent();
            }));
            content.CloseComponent();
        }));
        // The footer holds one close button, wired to the same CloseAsync as the header icon.
        builder.AddAttribute(98, "STPopupFooter", (RenderFragment)(footer =>
        {
            footer.OpenComponent<STButton>(99);
            footer.AddAttribute(100, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, CloseAsync));
            footer.AddAttribute(101, "CssClass", "btn-lightblue");
            footer.AddAttribute(102, "Label", "Schließen");
            footer.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
