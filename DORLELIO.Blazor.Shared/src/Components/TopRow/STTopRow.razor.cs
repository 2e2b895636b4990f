/*
 * Code-behind for a toolbar component that turns its button clicks into callbacks on the parent
 * page. Most handlers just forward their MouseEventArgs to the matching EventCallback parameter;
 * the save variants first ask the CanClickSave delegate, and the status change first checks
 * CanClickChangeStatus. Edit and cancel also switch Mode between Edit and Details and report the
 * new value through ModeChanged before raising their own callback, so a parent bound to Mode sees
 * the switch first. An injected ITopRowManager can force a re-render through its StateChanged
 * event, and the history action opens an audit modal for EntityId and ObjectType.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using DORLELIO.Blazor.Shared.Enums;
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Blazor.Shared.Modals.AdministrationModule;
using DORLELIO.Shared.Core.Enums.AdminstrationModule.Journals;

namespace DORLELIO.Blazor.Shared.Components.TopRow;

public partial class STTopRow : ComponentBase
{

    #region Parameters
    [Parameter] public RenderFragment ChildContentLeft { get; set; }
    [Parameter] public RenderFragment ChildContentRight { get; set; }
    [Parameter] public bool CanClickDelete { get; set; } = true;
    [Parameter] public bool CanClickEdit { get; set; } = true;
    [Parameter] public bool CanClickNew { get; set; } = true;
    [Parameter] public bool CanClickImport { get; set; } = true;
    [Parameter] public bool CanClickChangeStatus { get; set; } = true;
    /// <summary>
    /// Delegate rather than a plain bool, so the parent's condition is evaluated at click time.
    /// Every save-style handler calls it before raising its callback; when it returns false the
    /// click does nothing.
    /// </summary>
    [Parameter] public Func<bool> CanClickSave { get; set; } = () => { return true; };
    /// <summary>
    /// Paired with ModeChanged so a parent can bind it two ways; OnEditAsync and OnCancelAsync
    /// write it locally and then push the new value back through ModeChanged.
    /// </summary>
    [Parameter] public TopRowMode Mode { get; set; }
    [Parameter] public EventCallback<TopRowMode> ModeChanged { get; set; }
    [Parameter] public bool ShowSave { get; set; } = true;
    [Parameter] public bool ShowSaveAndCopy { get; set; } = true;
    [Parameter] public bool ShowSaveAndNew { get; set; } = true;
    [Parameter] public bool ShowSaveAndClose { get; set; } = false;
    [Parameter] public bool ShowSaveAndStay { get; set; } = false;
    [Parameter] public bool ShowNew { get; set; } = true;
    [Parameter] public bool ShowDelete { get; set; } = true;
    [Parameter] public bool ShowCancel { get; set; } = true;
    [Parameter] public bool ShowNewFromTemplate { get; set; } = true;
    [Parameter] public bool ShowBackButton { get; set; } = true;
    [Parameter] public bool ShowCopy { get; set; } = true;
    [Parameter] public bool ShowImport { get; set; } = true;
    [Parameter] public bool ShowChangeStatus { get; set; } = false;
    [Parameter] public ShowHistoryConfig ShowHistoryConfig { get; set; }
    [Parameter] public Guid? EntityId { get; set; }
    [Parameter] public ObjectType ObjectType { get; set; }
    [Parameter] public string LabelCancel { get; set; } = "Abbrechen";
    [Parameter] public string LabelDelete { get; set; } = "Löschen";
    [Parameter] public string LabelSave { get; set; } = "Speichern";
    [Parameter] public string LabelImport { get; set; } = "Importieren";
    [Parameter] public string LabelChangeStatus { get; set; } = "";
    [Parameter] public EventCallback<MouseEventArgs> OnCancelClicked { get; set; }
    [Parameter] public EventCallback<string> OnChangeLanguageClicked { get; set; }
    [Parameter] public EventCallback<MouseEventArgs> OnCopyClicked { get; set; }
    [Parameter] public EventCallback<MouseEventArgs> OnDeleteClicked { get; set; }
    [Parameter] public EventCallback<MouseEventArgs> OnEditClicked { get; set; }
    [Parameter] public EventCallback<MouseEventArgs> OnNewClicked { get; set; }
    [Parameter] public EventCallback<MouseEventArgs> OnNewFromTemplateClicked { get; set; }
    [Parameter] public EventCallback<MouseEventArgs> OnSaveAndCopyClicked { get; set; }
    [Parameter] public EventCallback<MouseEventArgs> OnSaveAndNewClicked { get; set; }
    [Parameter] public EventCallback<MouseEventArgs> OnSaveAndCloseClicked { get; set; }
    [Parameter] public EventCallback<MouseEventArgs> OnSaveAndStayClicked { get; set; }
    [Parameter] public EventCallback<MouseEventArgs> OnSaveClicked { get; set; }
    [Parameter] public EventCallback<MouseEventArgs> OnImportClicked { get; set; }
    [Parameter] public EventCallback<MouseEventArgs> OnChangeStatusClicked { get; set; }
    /// <summary>
    /// When true, OnCancelAsync skips the yes/no prompt and cancels at once.
    /// </summary>
    [Parameter] public bool SuppressCancelWarning { get; set; } = false;
    [Parameter] public List<string> BreadcrumbItems { get; set; }
    [Parameter] public int? ItemStatus { get; set; }

    #endregion

    #region Properties
    [Inject] public IInternalNavigationManager NavigationManager { get; set; }
    [Inject] public IDialogService DialogService { get; set; }
    [Inject] public ITopRowManager TopRowManager { get; set; }

    #endregion

    #region Lifecycle Methods
    /// <summary>
    /// Subscribes to the manager only when one was injected, so the component still initializes
    /// without an ITopRowManager.
    /// </summary>
    protected override void OnInitialized()
    {
        if (TopRowManager is not null)
        {
            // Lets code outside the parent trigger a re-render of this toolbar, for example after
            // changing state that the markup reads.
            TopRowManager.StateChanged += TopRowManager_StatusChanged;
        }
        base.OnInitialized();
    }
    #endregion

    #region Private methods
    /// <summary>
    /// Handler for ITopRowManager.StateChanged; it only schedules a re-render and ignores the
    /// sender and arguments.
    /// </summary>
    private void TopRowManager_StatusChanged(object sender, EventArgs e)
    {
        this.StateHasChanged();
    }
    private void BackToPreviousPage()
    {
        NavigationManager.BackToPreviousPage();
    }
    #endregion

    #region Events
    #region Dropdown
    /// <summary>
    /// Without SuppressCancelWarning the user must confirm leaving; answering no leaves Mode and
    /// the parent untouched. Either way that proceeds, the order is Mode set to Details,
    /// ModeChanged raised, then OnCancelClicked raised.
    /// </summary>
    private async Task OnCancelAsync(MouseEventArgs args)
    {
        if (!SuppressCancelWarning)
        {
            // Awaits the user's answer; the branch runs only when the prompt returns true.
            if (await DialogService.ShowYesNoPromptAsync("Abbrechen", "Möchten Sie die Seite verlassen und ggf. bereits geänderte Daten verwerfen?"))
            {
                Mode = TopRowMode.Details;
                await ModeChanged.InvokeAsync(Mode);
                await OnCancelClicked.InvokeAsync(args);
            }
        }
        else
        {
            Mode = TopRowMode.Details;
            await ModeChanged.InvokeAsync(Mode);
            await OnCancelClicked.InvokeAsync(args);
        }
    }

    private async Task OnChangeLanguageAsync(string language)
    {
        await OnChangeLanguageClicked.InvokeAsync(language);
    }

    private async Task OnCopyAsync(MouseEventArgs args)
    {
        await OnCopyClicked.InvokeAsync(args);
    }

    private async Task OnDeleteAsync(MouseEventArgs args)
    {
        await OnDeleteClicked.InvokeAsync(args);
    }

    /// <summary>
    /// Switches into Edit mode and notifies the binding before the parent's edit handler runs, so
    /// that handler already sees Mode as Edit.
    /// </summary>
    private async Task OnEditAsync(MouseEventArgs args)
    {
        Mode = TopRowMode.Edit;
        await ModeChanged.InvokeAsync(Mode);
        await OnEditClicked.InvokeAsync(args);
    }

    private async Task OnNewAsync(MouseEventArgs args)
    {
        await OnNewClicked.InvokeAsync(args);
    }

    private async Task OnNewFromTemplateAsync(MouseEventArgs args)
    {
        await OnNewFromTemplateClicked.InvokeAsync(args);
    }
    private async Task OnImportAsync(MouseEventArgs args)
    {
        await OnImportClicked.InvokeAsync(args);
    }

    /// <summary>
    /// Like the other save variants, the callback is raised only when CanClickSave returns true.
    /// </summary>
    private async Task OnSaveAndCopyAsync(MouseEventArgs args)
    {
        if (CanClickSave())
        {
            await OnSaveAndCopyClicked.InvokeAsync(args);
        }
    }

    private async Task OnSaveAndNewAsync(MouseEventArgs args)
    {
        if (CanClickSave())
        {
            await OnSaveAndNewClicked.InvokeAsync(args);
        }
    }

    private async Task OnSaveAndCloseAsync(MouseEventArgs args)
    {
        if (CanClickSave())
        {
            await OnSaveAndCloseClicked.InvokeAsync(args);
        }
    }

    private async Task OnSaveAndStayAsync(MouseEventArgs args)
    {
        if (CanClickSave())
        {
            await OnSaveAndStayClicked.InvokeAsync(args);
        }
    }

    /// <summary>
    /// Plain save follows the same CanClickSave check; it does not change Mode.
    /// </summary>
    private async Task OnSaveAsync(MouseEventArgs args)
    {
        if (CanClickSave())
        {
            await OnSaveClicked.InvokeAsync(args);
        }
    }

    /// <summary>
    /// Guarded by the CanClickChangeStatus flag, read at click time, rather than by the
    /// CanClickSave delegate.
    /// </summary>
    private async Task OnChangeStatus(MouseEventArgs args)
    {
        if (CanClickChangeStatus)
        {
            await OnChangeStatusClicked.InvokeAsync(args);
        }
    }

    /// <summary>
    /// Opens the audit modal for the current entity; the dialog result is discarded, so closing it
    /// has no effect on this component.
    /// </summary>
    private async Task ShowHistory()
    {
        // Passes EntityId as the modal's ReferenceId and ObjectType unchanged;
        // DisableBackgroundCancel set to false lets a click outside the dialog close it.
        _ = await DialogService.ShowDialogAsync(typeof(AuditsModal),
        [new(nameof(AuditsModal.ReferenceId), EntityId),
        new(nameof(AuditsModal.ObjectType), ObjectType)],
        modalOptions: new()
        {
            Size = ModalSize.Large,
            Position = ModalPosition.BottomRight,
            DisableBackgroundCancel = false,
        });
    }
    #endregion 
    #endregion
}
