using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using DORLELIO.Blazor.Shared.Modals;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Telerik.Blazor;

namespace DORLELIO.Blazor.Shared.Interfaces
{
    /// <summary>
    /// Opens modal dialogs and returns the user's answer as a task that completes when the dialog
    /// closes.
    /// </summary>
    public interface IDialogService
    {
        /// <summary>
        /// Shows a modal asking the user if he wants to select an entry or not
        /// </summary>
        /// <typeparam name="TViewModel">the view model that is used in the modal (entries that should be shown in the grid)</typeparam>
        /// <param name="title">the title of the modal</param>
        /// <param name="proxyType">the proxy type</param>
        /// <param name="columns">the columns of the view model loaded into the grid</param>
        /// <param name="alreadySelectedEntries"> ID's of the entries that should be already marked in the grid </param>
        /// <param name="selectionMode">the mode of the selection</param>
        Task<List<TViewModel>> ShowDataPickerAsync<TViewModel, TDTO>(string title, Type proxyType, List<(string propertyName, string columnName)> columns, GridSelectionMode selectionMode = GridSelectionMode.Single, List<Guid> alreadySelectedEntries = null, ModalOptions modalOptions = null)
           where TViewModel : class, IId
           where TDTO : class, IId, new();

        /// <summary>
        /// Shows a modal asking the user if he wants to select an entry or not
        /// </summary>
        /// <typeparam name="TViewModel">the view model that is used in the modal (entries that should be shown in the grid)</typeparam>
        /// <param name="title">the title of the modal</param>
        /// <param name="fetchFunc">the function that loads the entries on demand</param>
        /// <param name="columns">the columns of the view model loaded into the grid</param>
        /// <param name="alreadySelectedEntries"> ID's of the entries that should be already marked in the grid </param>
        /// <param name="selectionMode">the mode of the selection</param>
        Task<List<TViewModel>> ShowDataPickerOnDemandLoaderAsync<TViewModel, TDTO>(string title, Func<Telerik.DataSource.DataSourceRequest, Task<ViewDataEnvelopeDTO<TDTO>>> fetchFunc, List<(string propertyName, string columnName)> columns, GridSelectionMode selectionMode = GridSelectionMode.Single, List<Guid> alreadySelectedEntries = null, ModalOptions modalOptions = null)
            where TViewModel : class, IId
            where TDTO : class, IId, new();

        /// <summary>
        /// Shows a modal with a custom component inside
        /// </summary>
        /// <param name="component">the type of the component</param>
        Task<object> ShowDialogAsync(Type component, (string propertyName, object value)[] parameters, ModalOptions modalOptions = null);

        /// <summary>
        /// Shows a modal with a custom component inside
        /// </summary>
        Task<ModalResult> ShowDialogAsync(Type dialog, string title, string parameterName = "DataContext", object parameterValue = null, ModalOptions modalOptions = null);

        /// <summary>
        /// Shows a modal with a custom component inside. The component inside has the parameterName DataContext
        /// </summary>
        Task<ModalResult> ShowDialogAsync(Type dialog, string title, object parameterValue, ModalOptions modalOptions = null);

        /// <summary>
        /// Shows a modal with an only OK button
        /// </summary>
        /// <param name="title">the title of the modal</param>
        /// <param name="message">message that is shown</param>
        /// <param name="closeAfterTimeIfNotConfirmed">seconds after which the modal should forsefully be closed</param>
        Task ShowOkPromptAsync(string title, MarkupString message, int closeAfterTimeIfNotConfirmed = 0, ModalOptions modalOptions = null);
        /// <summary>
        /// Plain text version of the OK prompt. A timeout of 0 means the prompt is never closed
        /// automatically.
        /// </summary>
        Task ShowOkPromptAsync(string title, string message, int closeAfterTimeIfNotConfirmed = 0, ModalOptions modalOptions = null);

        /// <summary>
        /// Shows a modal asking the user o choose between two options
        /// </summary>
        /// <param name="title">the title of the modal</param>
        /// <param name="message">message that is shown</param>
        /// <param name="option1">text displayed above the first buttion; button is pressed and returns false</param>
        /// <param name="option2">text displayed above the second buttion; button is pressed and returns true</param>
        Task<bool?> ShowOrPromptNoCancelAsync(string title, MarkupString message, string option1, string option2, ModalOptions modalOptions = null);
        /// <summary>
        /// Returns a nullable result, so callers must handle null as well as the two options.
        /// </summary>
        Task<bool?> ShowOrPromptNoCancelAsync(string title, string message, string option1, string option2, ModalOptions modalOptions = null);
        /// <summary>
        /// Version with cancel. The bool? return leaves room for null besides the two options.
        /// </summary>
        Task<bool?> ShowOrPromptAsync(string title, MarkupString message, string option1, string option2, ModalOptions modalOptions = null);
        Task<bool?> ShowOrPromptAsync(string title, string message, string option1, string option2, ModalOptions modalOptions = null);


        /// <summary>
        /// Shows a modal asking the user if he wants to do an action or not
        /// </summary>
        /// <param name="title">the title of the modal</param>
        /// <param name="message">message that is shown</param>
        Task<bool> ShowYesNoPromptAsync(string title, string message, ModalOptions modalOptions = null);
        /// <summary>
        /// Yes or no prompt that also shows a note field, going by its name. It still returns only
        /// a bool.
        /// </summary>
        Task<bool> ShowYesNoWithNotePromptAsync(string title, string message, ModalOptions modalOptions = null);
        Task<bool> ShowYesNoPromptAsync(string title, MarkupString message, ModalOptions modalOptions = null);
        /// <summary>
        /// Returns a YesOrNoInputResult, so the answer and the text the user entered come back
        /// together.
        /// </summary>
        Task<YesOrNoInputResult> ShowYesNoInputPromptAsync(string title, MarkupString message, ModalOptions modalOptions = null);
    }
}
