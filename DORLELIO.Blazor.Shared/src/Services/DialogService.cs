/*
 * Wraps a Blazored modal service so callers can await typed answers from standard prompts and from
 * any dialog component. Each prompt method packs Title, Message and option texts into
 * ModalParameters, shows a prompt component, awaits its Result and turns a cancelled result or the
 * result data into the return value. String overloads turn the text into a MarkupString and
 * forward to the markup overloads. The data-picker methods build a GenericDataPickerParameter,
 * show GenericDataPicker through ShowDialogAsync and map the selected rows to view models with the
 * injected mapper.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using Mapster;
using MapsterMapper;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Blazor.Shared.Models;
using DORLELIO.Blazor.Shared.Modals;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;
using Telerik.Blazor;
using Telerik.DataSource;
using Timer = System.Timers.Timer;

namespace DORLELIO.Blazor.Shared.Services;

public class DialogService : IDialogService
{
    private readonly IModalService modalService;
    /// <summary>
    /// Used only to resolve the data proxy by its runtime type in ShowDataPickerAsync.
    /// </summary>
    private readonly IServiceProvider serviceProvider;
    /// <summary>
    /// Converts the picker's result data into lists of view models.
    /// </summary>
    private readonly IMapper mapper;

    public DialogService(IModalService modalService, IServiceProvider serviceProvider, IMapper mapper,
        ModalOptions? modalOptions = null)
    {
        this.modalService = modalService;
        this.serviceProvider = serviceProvider;
        this.mapper = mapper;
    }

    public async Task<bool?> ShowOrPromptNoCancelAsync(string title, string message, string option1,
        string option2, ModalOptions? modalOptions = null)
    {
        // The cast makes the string render as markup rather than as encoded text.
        return await ShowOrPromptNoCancelAsync(title, (MarkupString)message, option1, option2, modalOptions);
    }

    public async Task<bool?> ShowOrPromptNoCancelAsync(string title, MarkupString message, string option1,
        string option2, ModalOptions? modalOptions = null)
    {
        var parameters = new ModalParameters();
        parameters.Add("Title", title);
        parameters.Add("Message", message);
        parameters.Add("Option1", option1);
        parameters.Add("Option2", option2);
        // Hiding the cancel choice is the only difference from ShowOrPromptAsync.
        parameters.Add("ShowCancel", false);
        // The prompt uses its own options with background cancel disabled, so clicking beside it
        // does not end it.
        modalOptions = new ModalOptions() { DisableBackgroundCancel = true };

        var confirmationModal = modalService.Show<OrPrompt>(null, parameters, modalOptions);
        var confirmationResult = await confirmationModal.Result;
        // A cancelled result yields null; otherwise Data is unboxed as bool, and data of another
        // type makes the cast throw.
        if (confirmationResult.Cancelled)
        {
            return null;
        }

        return (bool)confirmationResult.Data;
    }

    public async Task<bool?> ShowOrPromptAsync(string title, string message, string option1, string option2,
        ModalOptions? modalOptions = null)
    {
        return await ShowOrPromptAsync(title, (MarkupString)message, option1, option2, modalOptions);
    }


    public async Task<bool?> ShowOrPromptAsync(string title, MarkupString message, string option1, string option2,
        ModalOptions? modalOptions = null)
    {
        var parameters = new ModalParameters();
        parameters.Add("Title", title);
        parameters.Add("Message", message);
        parameters.Add("Option1", option1);
        parameters.Add("Option2", option2);

        // Background cancel is disabled here as well, so a cancelled result has to come from the
        // prompt itself.
        modalOptions = new ModalOptions() { DisableBackgroundCancel = true };
        var confirmationModal = modalService.Show<OrPrompt>(null, parameters, modalOptions);
        var confirmationResult = await confirmationModal.Result;
        if (confirmationResult.Cancelled)
        {
            return null;
        }

        // Data must hold a bool; any other type makes the unboxing cast throw.
        return (bool)confirmationResult.Data;
    }

    public async Task ShowOkPromptAsync(string title, string message, int closeAfterTimeIfNotConfirmed = 0,
        ModalOptions? modalOptions = null)
    {
        await ShowOkPromptAsync(title, (MarkupString)message, closeAfterTimeIfNotConfirmed, modalOptions);
    }

    public async Task ShowOkPromptAsync(string title, MarkupString message, int closeAfterSecondsIfNotConfirmed = 0,
        ModalOptions? modalOptions = null)
    {
        ModalParameters parameters = new ModalParameters();
        parameters.Add("Title", title);
        parameters.Add("Message", message);
        // Options from the caller are kept, and only a missing position defaults to Middle.
        modalOptions ??= new ModalOptions();
        modalOptions.Position ??= ModalPosition.Middle;

        var confirmationModal = modalService.Show<OkPrompt>(null, parameters, modalOptions);
        // The timer starts with the prompt, so it closes the prompt if OK was not clicked in time.
        if (closeAfterSecondsIfNotConfirmed > 0)
        {
            // The argument is in seconds, so 5 becomes an interval of 5 * 1000 = 5000.
            Timer timer = new Timer(closeAfterSecondsIfNotConfirmed * 1000); // Wert ist in Millisekunden angegeben
            // The handler captures confirmationModal, so the elapsed event closes this prompt and
            // no other.
            timer.Elapsed += (sender, e) => CloseModal(sender, e, confirmationModal);
            timer.Start();
        }

        // Returns once the prompt closes, whether through OK or through the timer.
        await confirmationModal.Result;
    }

    /// <summary>
    /// Sender and event args are ignored; only the passed reference decides which modal is closed.
    /// </summary>
    private void CloseModal(object source, System.Timers.ElapsedEventArgs e, IModalReference modalReference)
    {
        modalReference.Close();
    }

    public async Task<ModalResult> ShowDialogAsync(Type dialog, string title, object parameterValue,
        ModalOptions? modalOptions = null)
    {
        // Passes the value under the parameter name DataContext, the same name the data pickers
        // use.
        return await ShowDialogAsync(dialog, title, "DataContext", parameterValue, modalOptions);
    }

    public async Task<ModalResult> ShowDialogAsync(Type dialog, string title, string? parameterName = "DataContext",
        object? parameterValue = null, ModalOptions? modalOptions = null)
    {
        var parameters = new ModalParameters();
        parameters.Add("Title", title);
        // parameterName names the component parameter that receives parameterValue.
        parameters.Add(parameterName, parameterValue);
        modalOptions ??= new ModalOptions();
        modalOptions.Position ??= ModalPosition.Middle;
        // Size is always set to Large, while position is only filled in when unset.
        modalOptions.Size = ModalSize.Large;
        return await modalService.Show(dialog, null, parameters, modalOptions).Result;
    }

    public async Task<List<TViewModel>> ShowDataPickerAsync<TViewModel, TDTO>(string title, Type proxyType,
        List<(string propertyName, string columnName)> columns,
        GridSelectionMode selectionMode = GridSelectionMode.Single, List<Guid> alreadySelectedEntries = null,
        ModalOptions? modalOptions = null)
        where TViewModel : class, IId
        where TDTO : class, IId, new()
    {
        // The proxy is resolved by runtime type and cast to IEntityProxy<TDTO>, so a registered
        // service of another type makes the cast throw.
        var proxy = serviceProvider.GetService(proxyType);
        // Each tuple keeps its property name and boxes its column name, e.g. ("Name", "Title")
        // becomes ("Name", (object)"Title").
        var columnDescriptors = columns.Select(x => (x.propertyName, (object)x.columnName)).ToArray();
        // An empty selection list is passed on as null, the same as passing no list.
        var parameter =
            GenericDataPickerParameter<TViewModel, TDTO>.CreateAsEagerLoading(columnDescriptors, (IEntityProxy<TDTO>)proxy,
                selectionMode,
                alreadySelectedEntries != null && alreadySelectedEntries.Count > 0
                    ? alreadySelectedEntries
                    : null);
        // The parameter reaches the picker under the name DataContext.
        var modalresult = await ShowDialogAsync(typeof(GenericDataPicker<TViewModel, TDTO>), title, parameter,
            modalOptions);
        var selectedModels = modalresult.Data;

        // Mapster maps whatever the picker put into Data into a new List<TViewModel>.
        return mapper.Map<List<TViewModel>>(selectedModels);
    }

    /// <summary>
    /// Works like ShowDataPickerAsync, except that rows come from fetchFunc for each grid request
    /// instead of from a resolved proxy.
    /// </summary>
    public async Task<List<TViewModel>> ShowDataPickerOnDemandLoaderAsync<TViewModel, TDTO>(string title,
        Func<DataSourceRequest, Task<ViewDataEnvelopeDTO<TDTO>>> fetchFunc, List<(string propertyName, string columnName)> columns,
        GridSelectionMode selectionMode = GridSelectionMode.Single, List<Guid> alreadySelectedEntries = null,
        ModalOptions? modalOptions = null)
        where TViewModel : class, IId
        where TDTO : class, IId, new()
    {
        var columnDescriptors = columns.Select(x => (x.propertyName, (object)x.columnName)).ToArray();
        var parameter =
            GenericDataPickerParameter<TViewModel, TDTO>.CreateAsLazyLoading<TDTO>(columnDescriptors, fetchFunc,
                selectionMode,
                alreadySelectedEntries != null && alreadySelectedEntries.Count > 0
                    ? alreadySelectedEntries
                    : null);
        var modalresult = await ShowDialogAsync(typeof(GenericDataPicker<TViewModel, TDTO>), title, parameter,
            modalOptions);
        var selectedModels = modalresult.Data;

        return mapper.Map<List<TViewModel>>(selectedModels);
    }

    /// <summary>
    /// Each tuple becomes a named component parameter; when parameters is null, the component is
    /// shown with none.
    /// </summary>
    public async Task<object?> ShowDialogAsync(Type component, (string propertyName, object value)[]? parameters,
        ModalOptions? modalOptions = null)
    {
        modalOptions ??= new ModalOptions();
        modalOptions.Position ??= ModalPosition.Middle;
        var modalParameters = new ModalParameters();
        if (parameters != null)
        {
            foreach (var cc in parameters)
            {
                modalParameters.Add(cc.propertyName, cc.value);
            }
        }

        // The awaited ModalResult itself is returned as the object, not its Data.
        return await modalService.Show(component, null, modalParameters, modalOptions).Result;
    }

    public async Task<bool> ShowYesNoPromptAsync(string title, string message,
        ModalOptions? modalOptions = null)
    {
        // Wrapping the text in a MarkupString renders it as markup.
        var messageMarkup = new MarkupString(message);
        return await ShowYesNoPromptAsync(title, messageMarkup, modalOptions);
    }

    public async Task<bool> ShowYesNoPromptAsync(string title, MarkupString message,
        ModalOptions? modalOptions = null)
    {
        var parameters = new ModalParameters();
        parameters.Add("Title", title);
        parameters.Add("Message", message);

        modalOptions = new ModalOptions() { DisableBackgroundCancel = true };
        var confirmationModal = modalService.Show<YesOrNoPrompt>(null, parameters, modalOptions);
        // Only cancellation counts as No; any close that is not cancelled counts as Yes, whatever
        // Data holds.
        var confirmationResult = await confirmationModal.Result;
        if (confirmationResult.Cancelled)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Follows the same answer rule as ShowYesNoPromptAsync, using the YesOrNoWithNotePrompt
    /// component; the result data is not read.
    /// </summary>
    public async Task<bool> ShowYesNoWithNotePromptAsync(string title, string message,
        ModalOptions? modalOptions = null)
    {
        var messageMarkup = new MarkupString(message);
        ModalParameters parameters = new ModalParameters();
        parameters.Add("Title", title);
        parameters.Add("Message", messageMarkup);

        modalOptions = new ModalOptions() { DisableBackgroundCancel = true };
        var confirmationModal = modalService.Show<YesOrNoWithNotePrompt>(null, parameters, modalOptions);
        var confirmationResult = await confirmationModal.Result;
        if (confirmationResult.Cancelled)
        {
            return false;
        }

        return true;
    }

    public async Task<YesOrNoInputResult> ShowYesNoInputPromptAsync(string title, MarkupString message,
        ModalOptions? modalOptions = null)
    {
        var parameters = new ModalParameters();
        parameters.Add("Title", title);
        parameters.Add("Message", message);

        modalOptions = new ModalOptions() { DisableBackgroundCancel = true };
        var confirmationModal = modalService.Show<YesOrNoInputPrompt>(null, parameters, modalOptions);
        var confirmationResult = await confirmationModal.Result;

        YesOrNoInputResult? result;
        // A confirmed result passes Data on as YesOrNoInputResult; data of another type gives
        // null.
        if (!confirmationResult.Cancelled)
        {
            result = confirmationResult.Data as YesOrNoInputResult;
        }
        else
        {
            // On cancel the method builds a result with OK false and an empty InputText, so
            // callers get an object instead of null.
            result = new YesOrNoInputResult();
            result.OK = false;
            result.InputText = "";
        }

        return result;
    }
}
