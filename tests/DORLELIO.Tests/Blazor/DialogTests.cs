/*
 * Opens each dialog through IDialogService inside the modal host rendered by Modals(), clicks its
 * buttons in the bUnit markup, and awaits the task the service returned. Done limits every wait to
 * five seconds, so a dialog that never closes fails the test instead of hanging it. Dialogs that
 * load data on render get it seeded beforehand, through the API client, a proxy, or Answer for
 * action routes. Results come back as a bool, a nullable bool, an input result, ModalResult data
 * or typed picker rows, and each test checks the value that matches its button.
 */
using System.Net.Http.Json;
using Blazored.Modal.Services;
using Bunit;
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Blazor.Shared.Modals;
using DORLELIO.Shared.AdministrationModule.Interfaces.Audits;
using DORLELIO.Shared.AdministrationModule.Proxies.Audits;
using DORLELIO.Shared.Core.DTOs.AdministrationModule.Journals;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Audits;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Salutations;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.AdminstrationModule.Journals;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Blazor.Shared.Modals.AdministrationModule;
using DORLELIO.Shared.MasterDataModule.Extensions;
using DORLELIO.Shared.AdministrationModule.Extensions;
using DORLELIO.Shared.MasterDataModule.Interfaces.Salutations;
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Tests.Support;
using Microsoft.AspNetCore.Components;
using Xunit;
using DORLELIO.Blazor.Shared.Models;
using DORLELIO.Shared.AddressModule.Interfaces.CreditCards;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;
using DORLELIO.Shared.Core.DTOs.AddressModule.CreditCards;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.InvoiceTemplates;
using DORLELIO.Blazor.Shared.Modals.AccountingModule;
using System.Text.Json;

namespace DORLELIO.Tests.Blazor;

/// <summary>DialogService opens each modal inside CascadingBlazoredModal and hands back its result.</summary>
[Collection("Blazor")]
public class DialogTests(BackOfficeFixture backOffice) : BlazorHost(backOffice)
{
    private IDialogService Dialogs => Get<IDialogService>();

    /// <summary>
    /// WaitAsync throws a TimeoutException after five seconds, which turns a dialog that stays open
    /// into a test failure.
    /// </summary>
    private static async Task<T> Done<T>(Task<T> task) => await task.WaitAsync(TimeSpan.FromSeconds(5));

    /// <summary>Sets what the back office answers to POSTs on an action route.</summary>
    private Task Answer(string route, object answer) => new HttpClient().PutAsJsonAsync(new Uri(BackOffice.BaseAddress, route), answer);

    [Theory]
    [InlineData("Ja", true)]
    [InlineData("Nein", false)]
    public async Task YesNoPrompt_HandsBackTheAnswer(string button, bool expected)
    {
        var modals = Modals();
        // The message is rendered as markup, so the bold tag becomes an element that the next line
        // can find.
        var answer = Dialogs.ShowYesNoPromptAsync("Löschen", "<b>Wirklich?</b>");
        modals.WaitForAssertion(() => Assert.Equal("Wirklich?", modals.Find(".blazored-modal b").TextContent));
        // Single also checks that exactly one button carries the label.
        modals.FindAll("button").Single(b => b.TextContent.Trim() == button).Click();
        Assert.Equal(expected, await Done(answer));
        // Once answered, the modal is removed from the host.
        Assert.Empty(modals.FindAll(".blazored-modal"));
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(1, false)]
    [InlineData(2, null)]
    public async Task OrPrompt_OptionsAndCancel(int button, bool? expected)
    {
        var modals = Modals();
        var answer = Dialogs.ShowOrPromptAsync("Wahl", "Welche?", "Erste", "Zweite");
        modals.WaitForElement(".blazored-modal");
        modals.FindAll("button")[button].Click();
        Assert.Equal(expected, await Done(answer));
    }

    [Fact]
    public async Task OrPromptNoCancel_ShowsOnlyTheTwoOptions_AndIgnoresTheBackground()
    {
        var modals = Modals();
        var answer = Dialogs.ShowOrPromptNoCancelAsync("Wahl", "Welche?", "Erste", "Zweite");
        modals.WaitForElement(".blazored-modal");
        Assert.Equal(new[] { "Erste", "Zweite" }, modals.FindAll("button").Select(b => b.TextContent.Trim()));
        // A click on the background does not close this prompt, so the task is still pending.
        modals.Find(".blazored-modal-overlay").Click();
        Assert.False(answer.IsCompleted);
        modals.FindAll("button")[1].Click();
        Assert.False(await Done(answer));
    }

    [Fact]
    public async Task OkPrompt_And_YesNoWithNote_Close()
    {
        var modals = Modals();
        var ok = Dialogs.ShowOkPromptAsync("Info", "Gespeichert");
        modals.WaitForElement(".blazored-modal").QuerySelector("button")!.Click();
        // This prompt's task has no result, so it is awaited directly rather than through Done.
        await ok.WaitAsync(TimeSpan.FromSeconds(5));

        var note = Dialogs.ShowYesNoWithNotePromptAsync("Notiz", "Fortfahren?");
        modals.WaitForElement(".blazored-modal");
        modals.FindAll("button").Single(b => b.TextContent.Trim() == "Fortfahren").Click();
        Assert.True(await Done(note));
    }

    [Fact]
    public async Task OkPrompt_ClosesItselfWhenOkIsNotClickedInTime()
    {
        var modals = Modals();
        // With the third argument set to 1, the prompt is expected to close on its own, well
        // within the five-second wait, without OK being clicked.
        var ok = Dialogs.ShowOkPromptAsync("Info", "Gespeichert", 1);
        modals.WaitForElement(".blazored-modal");
        await ok.WaitAsync(TimeSpan.FromSeconds(5));
        modals.WaitForAssertion(() => Assert.Empty(modals.FindAll(".blazored-modal")));
    }

    [Fact]
    public async Task YesNoInputPrompt_ReturnsTheTypedReason_OrAnEmptyRefusal()
    {
        var modals = Modals();
        var answer = Dialogs.ShowYesNoInputPromptAsync("Storno", (MarkupString)"Grund?");
        // Change sets the value and raises the change event, so the bound text is updated before
        // the button is clicked.
        modals.WaitForElement(".blazored-modal input").Change("Gast krank");
        modals.FindAll("button").First(b => b.TextContent.Contains("Ja")).Click();
        var result = await Done(answer);
        Assert.True(result.OK);
        Assert.Equal("Gast krank", result.InputText);

        answer = Dialogs.ShowYesNoInputPromptAsync("Storno", (MarkupString)"Grund?");
        modals.WaitForElement(".blazored-modal input").Change("egal");
        modals.FindAll("button").First(b => b.TextContent.Contains("Nein")).Click();
        result = await Done(answer);
        // A refusal drops the typed text: InputText is empty even though something was entered.
        Assert.False(result.OK);
        Assert.Equal("", result.InputText);
    }

    [Fact]
    public async Task DeleteItemPopup_ClosesOkWithTheAnswer()
    {
        var modals = Modals();
        // Parameters are passed as (name, value) pairs, and PopupText is inserted into the
        // question.
        var answer = Dialogs.ShowDialogAsync(typeof(DeleteItemPopup), new (string, object)[] { ("PopupText", "Zimmer 12") });
        Assert.Contains("Möchten Sie Zimmer 12 wirklich löschen?", modals.WaitForElement(".blazored-modal h4").TextContent);
        modals.FindAll("button").Single(b => b.TextContent == "Nein").Click();
        var result = (ModalResult)await Done(answer);
        // Nein closes the modal normally, not as cancelled, with false as its data.
        Assert.False(result.Cancelled);
        Assert.Equal(false, result.Data);
    }

    [Fact]
    public async Task DatePicker_ReturnsTheGivenDate()
    {
        var modals = Modals();
        var date = new DateTime(2025, 3, 14);
        var answer = Dialogs.ShowDialogAsync(typeof(DatePicker), new (string, object)[] { ("Title", "Datum"), ("DateTime", date) });
        modals.WaitForElement(".blazored-modal");
        // The first button confirms, and the date comes back unchanged.
        modals.FindAll("button").First().Click();
        var result = (ModalResult)await Done(answer);
        Assert.Equal(date, result.Data);
    }

    [Fact]
    public async Task LoadTemplate_HandsBackTheClickedTemplate()
    {
        var modals = Modals();
        var templates = new List<PredefinedTemplateDTO> { new() { Name = "Standard" }, new() { Name = "Gruppe" } };
        // This overload takes one parameter name and value, and returns a result whose Data is
        // read directly.
        var answer = Dialogs.ShowDialogAsync(typeof(LoadTemplate), "Vorlage", "Templates", templates);
        modals.WaitForElement(".blazored-modal tbody tr");
        modals.FindAll("tbody tr").Single(r => r.TextContent.Contains("Gruppe")).Click();
        modals.FindAll("button").Single(b => b.TextContent == "Speichern").Click();
        var result = await Done(answer);
        // Assert.Same checks that the clicked template instance itself is handed back, not a copy.
        Assert.Same(templates[1], result.Data);
    }

    /// <summary>
    /// The picker's row type, into which the SalutationDTOs are shown and returned. The result is
    /// compared by Id.
    /// </summary>
    public class SalutationRow : IId
    {
        public Guid Id { get; set; }
        public string Value { get; set; }
    }

    [Fact]
    public async Task DataPicker_LoadsThroughTheProxy_LeavesOutChosenOnes_AndReturnsTheClickedRows()
    {
        // Only the master data proxies are needed, and they are added before the first Get, as
        // bUnit requires.
        Services.AddMasterDataProxies();
        var api = Get<IPMSApiClient>();
        var proxy = Get<ISalutationProxy>();
        // PostAsync hands back the stored DTO with its Id, which is then used both to exclude rows
        // and to compare the result.
        var herr = await proxy.PostAsync(new SalutationDTO { Identifier = "mr", Value = "Herr" });
        var frau = await proxy.PostAsync(new SalutationDTO { Identifier = "mrs", Value = "Frau" });
        var divers = await proxy.PostAsync(new SalutationDTO { Identifier = "x", Value = "Divers" });
        var modals = Modals();
        // Columns are (property, header) pairs. The id passed as already selected is left out of
        // the list.
        var picked = Dialogs.ShowDataPickerAsync<SalutationRow, SalutationDTO>("Anrede", typeof(ISalutationProxy),
            new() { ("Value", "Anrede") }, alreadySelectedEntries: new() { herr.Id });
        // Three salutations are stored and one is excluded, so two rows are shown.
        modals.WaitForAssertion(() => Assert.Equal(2, modals.FindAll(".blazored-modal tbody tr").Count));
        Assert.DoesNotContain("Herr", modals.Find("tbody").TextContent);
        modals.FindAll("tbody tr").Single(r => r.TextContent.Contains("Divers")).Click();
        // Übernehmen returns the clicked rows as SalutationRow.
        modals.FindAll("button").Single(b => b.TextContent.Trim() == "Übernehmen").Click();
        var rows = await Done(picked);
        Assert.Equal(divers.Id, Assert.Single(rows).Id);
    }

    [Fact]
    public async Task DataPickerOnDemand_InSingleMode_AClickReplacesTheSelection()
    {
        var rows = new List<SalutationDTO> { new() { Id = Guid.NewGuid(), Value = "Frau" }, new() { Id = Guid.NewGuid(), Value = "Divers" } };
        var modals = Modals();
        // The loader gets the page request and answers with both rows and a total of 2, so the
        // picker needs no proxy.
        var picked = Dialogs.ShowDataPickerOnDemandLoaderAsync<SalutationRow, SalutationDTO>("Anrede",
            _ => Task.FromResult(new ViewDataEnvelopeDTO<SalutationDTO> { CurrentPageData = rows, TotalItemCount = 2 }), new() { ("Value", "Anrede") });
        modals.WaitForAssertion(() => Assert.Equal(2, modals.FindAll(".blazored-modal tbody tr").Count));
        modals.FindAll("tbody tr").Single(r => r.TextContent.Contains("Frau")).Click();
        // In single mode the second click replaces the first, so only the last clicked row is
        // returned.
        modals.FindAll("tbody tr").Single(r => r.TextContent.Contains("Divers")).Click();
        modals.FindAll("button").Single(b => b.TextContent.Trim() == "Übernehmen").Click();
        Assert.Equal(rows[1].Id, Assert.Single(await Done(picked)).Id);
    }

    [Fact]
    public async Task AuditsModal_ShowsAuditsAndJournalOfTheReference()
    {
        Services.AddAdministrationProxies();
        var api = Get<IPMSApiClient>();
        var id = Guid.NewGuid();
        // Audits are stored under the reference id's GetForReferenceId route, and journal entries
        // under its GetForObject route. The modal reads both from the ReferenceId parameter.
        await api.PostAsync<List<AuditDTO>>(new List<AuditDTO> { new() { DateTime = DateTime.Now, TableName = "Rooms", EntryName = "Zimmer 7", OldValues = "{\"a\":1}", UserName = "anna" } },
            "administration/Audits", $"GetForReferenceId/{id}");
        await api.PostAsync<List<JournalDTO>>(new List<JournalDTO> { new() { DateTime = DateTime.Now, Type = JournalType.ReservationCreated, AdditionalInfo = "Preis", UserName = "ben" } },
            "administration/Journals", $"GetForObject/{id}");
        var modals = Modals();
        var closed = Dialogs.ShowDialogAsync(typeof(AuditsModal), new (string, object)[] { ("ReferenceId", id), ("ObjectType", ObjectType.Contract) });
        // The journal tab shows first: the entry type as German text, followed by AdditionalInfo
        // in parentheses.
        modals.WaitForAssertion(() => Assert.Contains("Reservierung erstellt (Preis)", modals.Markup));
        // The second tab header switches to the audits, which name the changed entry.
        modals.FindAll(".st-tab-header")[1].Click();
        modals.WaitForAssertion(() => Assert.Contains("Zimmer 7", modals.Find(".st-tab-content").TextContent));
        // The close icon completes the dialog's task.
        modals.Find(".blazored-modal .fa-x").Click();
        await Done(closed);
    }

    [Fact]
    public async Task CreditCardInput_TokenizesThroughTheScript_AndSavesTheCardThroughTheProxyWhenTheUserAgrees()
    {
        AddModules();
        Services.AddAntDesign();
        // The merchant id is read from configuration and passed to the script's init as the second
        // argument.
        Config["Datatrans:MerchantId"] = "1100";
        // SetupModule intercepts the import of the component's script module, and each call on it
        // is recorded on the returned handle.
        var script = JSInterop.SetupModule("./_content/DORLELIO.Blazor.Shared/datatrans.js");
        var contact = Guid.NewGuid();
        var modals = Modals();
        var answer = Dialogs.ShowDialogAsync(typeof(CreditCardInput), new (string, object)[] { ("ContactId", (Guid?)contact),
            ("ShouldAskToSaveTheCreditCard", true), ("OrdererName", "Anna Muster"),
            ("TokenizeCreditCardAction", (Func<string, DateTime, Task<CreditCardDTO>>)((tx, _) => Task.FromResult(new CreditCardDTO { Alias = tx, MaskedCard = "4242xx4242" }))) });
        modals.WaitForElement("#card-number");
        Assert.Equal("1100", script.VerifyInvoke("init").Arguments[1]);
        var input = modals.FindComponent<CreditCardInput>().Instance;
        // SetValidationResult is normally a script callback. It runs on the renderer's dispatcher
        // through InvokeAsync because it changes component state.
        await modals.InvokeAsync(() => input.SetValidationResult(true));
        modals.Find("button#accept").Click();
        script.VerifyInvoke("tokenize");
        // The token arrives as it would from the script. Because ShouldAskToSaveTheCreditCard is
        // true, a save prompt follows before the dialog closes.
        input.SetTokenResult("tx-1");
        modals.WaitForAssertion(() => Assert.Single(modals.FindAll("button"), b => b.TextContent.Trim() == "Ja"), TimeSpan.FromSeconds(5));
        modals.FindAll("button").Single(b => b.TextContent.Trim() == "Ja").Click();
        var card = (CreditCardDTO)((ModalResult)await Done(answer)).Data;
        // The card carries the token as alias, OrdererName as holder and the given contact. It is
        // not a one-time card, because the user agreed to save it.
        Assert.Equal(("tx-1", "Anna Muster", contact, false), (card.Alias, card.CardHolder, card.ContactId.Value, card.IsOneTimePaymentCard));
        // Agreeing also stored the card through the credit card proxy.
        Assert.Equal("tx-1", (await Get<ICreditCardProxy>().GetByIdAsync(card.Id)).Alias);
    }

    [Fact]
    public void CreditCardInput_ItsScriptIsAStaticWebAssetOfTheLibrary()
    {
        // Reads the static web assets runtime manifest from the test output and walks the nested
        // Children entries down to the script's Asset entry.
        var manifest = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "DORLELIO.Tests.staticwebassets.runtime.json"))).RootElement;
        var asset = manifest.GetProperty("Root").GetProperty("Children").GetProperty("_content").GetProperty("Children")
            .GetProperty("DORLELIO.Blazor.Shared").GetProperty("Children").GetProperty("datatrans.js").GetProperty("Asset");
        // The file path is the content root at ContentRootIndex followed by the asset's SubPath.
        var script = File.ReadAllText(manifest.GetProperty("ContentRoots")[asset.GetProperty("ContentRootIndex").GetInt32()].GetString() + asset.GetProperty("SubPath").GetString());
        // The exported signatures must fit the init and tokenize calls that the component makes
        // through the module.
        Assert.Contains("export function init(dotNetHelper, merchantId)", script);
        Assert.Contains("export function tokenize(year, month)", script);
    }

    [Fact]
    public async Task AutoPaymentCardSelection_SavesAOneTimeCardBeforeReturningIt_AndOffersTheGuarantee()
    {
        AddModules();
        var proxy = Get<ICreditCardProxy>();
        var contact = Guid.NewGuid();
        // One card is saved for the invoice. A one-time card is seeded as the contact's card list.
        var invoiceCard = await proxy.PostAsync(new CreditCardDTO { MaskedCard = "5555xx1111", Brand = "visa" });
        await Get<IPMSApiClient>().PostAsync<List<CreditCardDTO>>(new List<CreditCardDTO> { new() { MaskedCard = "4242xx9999", IsOneTimePaymentCard = true } },
            "address/CreditCard", $"GetForContact/{contact}");
        var invoice = new InvoiceDTO { CreditCardForAutomaticallyChargesId = invoiceCard.Id, AutomaticallyChargeCreditcard = true };
        var modals = Modals();
        (string, object)[] parameters = { ("ContactId", contact), ("Invoice", invoice), ("State", AutoPaymentCreditCardSelectionModalState.ToFulfillBookingGuarantee) };
        var answer = Dialogs.ShowDialogAsync(typeof(AutoPaymentCreditCardSelectionModal), parameters);
        // The contact's one-time card is listed before the invoice's card, and each shows the last
        // four characters of its masked number.
        modals.WaitForAssertion(() => Assert.Equal(new[] { "9999", "1111" }, modals.FindAll(".credit-card-last4").Select(e => e.TextContent)));
        modals.FindAll(".credit-card .padding-top-10")[0].Click();
        // Picking the one-time card returns CreditCardSelected, and the card is first saved with
        // the contact's id.
        var result = (AutoPaymentCreditCardSelectionModalResult)((ModalResult)await Done(answer)).Data;
        Assert.Equal(AutoPaymentCreditCardSelectionModalResultType.CreditCardSelected, result.Type);
        Assert.Equal(contact, (await proxy.GetByIdAsync(result.CreditCard.Id)).ContactId);

        // The same parameters are reused, so the dialog opens again in the booking guarantee state
        // that offers Garantie gewähren.
        answer = Dialogs.ShowDialogAsync(typeof(AutoPaymentCreditCardSelectionModal), parameters);
        modals.WaitForElement(".credit-card-last4");
        modals.FindAll("button").Single(b => b.TextContent.Trim() == "Garantie gewähren").Click();
        result = (AutoPaymentCreditCardSelectionModalResult)((ModalResult)await Done(answer)).Data;
        Assert.Equal(AutoPaymentCreditCardSelectionModalResultType.BookingManuallyGuaranteed, result.Type);
    }

    [Fact]
    public async Task AppointmentEdit_TakesTheCalendarColour_SavesOrAsksToDelete()
    {
        var calendars = new List<CalendarResource> { new() { Text = "Privat", Value = "p", Color = "#FF0000" }, new() { Text = "Team", Value = "t", Color = "#00FF00" } };
        var start = new DateTime(2025, 3, 5, 14, 30, 0);
        var appointment = new TelerikSchedulerAppointment { Uid = Guid.NewGuid(), Title = "Meeting", Calendar = "p", Color = "FF0000", Start = start, End = start.AddHours(1) };
        var modals = Modals();
        var answer = Dialogs.ShowDialogAsync(typeof(AppointmentEdit), new (string, object)[] { ("Appointment", appointment), ("Calendars", calendars) });
        // Choosing option 1 moves the appointment to the second calendar.
        modals.WaitForElement(".blazored-modal select").Change("1");
        modals.FindAll("button").Single(b => b.TextContent.Trim() == "Speichern").Click();
        var saved = (TelerikSchedulerAppointment)((ModalResult)await Done(answer)).Data;
        // The colour is taken from that calendar without its leading #, so #00FF00 becomes 00FF00.
        // The start stays unchanged.
        Assert.Equal(("t", "00FF00", start), (saved.Calendar, saved.Color, saved.Start));

        // Saving without a title keeps the modal open and shows why.
        answer = Dialogs.ShowDialogAsync(typeof(AppointmentEdit), new (string, object)[] { ("Appointment", new TelerikSchedulerAppointment { Start = start, End = start.AddHours(1) }), ("Calendars", calendars) });
        modals.WaitForElement(".blazored-modal select");
        modals.FindAll("button").Single(b => b.TextContent.Trim() == "Speichern").Click();
        Assert.Contains("Feld darf nicht leer sein.", modals.Find(".validation-errors").TextContent);
        // Validation keeps the modal open, so the task is still pending. Abbrechen then closes it.
        Assert.False(answer.IsCompleted);
        modals.FindAll("button").Single(b => b.TextContent.Trim() == "Abbrechen").Click();
        await Done(answer);

        answer = Dialogs.ShowDialogAsync(typeof(AppointmentEdit), new (string, object)[] { ("Appointment", appointment), ("Calendars", calendars) });
        modals.WaitForElement(".blazored-modal select");
        modals.FindAll("button").Single(b => b.TextContent.Trim() == "Löschen").Click();
        // Löschen closes the modal with the string DeleteEvent as its data, instead of an
        // appointment.
        Assert.Equal("DeleteEvent", ((ModalResult)await Done(answer)).Data);
    }

    [Fact]
    public async Task ColorThemePicker_MarksTheGivenColour_AndHandsBackTheClickedOne_NothingOnCancel_OrAnEmptyColour()
    {
        // Two colours are configured, and the swatches follow the configured order, so the given
        // white one is the second swatch.
        Config["Colors:0:BackgroundColor"] = "ff0000";
        Config["Colors:0:ForegroundColor"] = "ffffff";
        Config["Colors:1:BackgroundColor"] = "ffffff";
        Config["Colors:1:ForegroundColor"] = "00305e";
        var modals = Modals();
        (string, object)[] parameters = { ("SelectedColor", new ColorViewModel { BackgroundColor = "ffffff" }) };
        var answer = Dialogs.ShowDialogAsync(typeof(ColorThemePicker), parameters);
        var swatches = modals.WaitForElements(".blazored-modal .bg");
        Assert.Contains("selected", swatches[1].ClassName);
        // The preselected swatch is marked with a class and with a border style.
        Assert.Contains("border:1px solid", swatches[1].GetAttribute("style"));
        swatches[0].Click();
        modals.FindAll("button").Single(b => b.TextContent.Trim() == "Übernehmen").Click();
        // The result is a list holding the single clicked colour.
        Assert.Equal("ff0000", Assert.Single((List<ColorViewModel>)((ModalResult)await Done(answer)).Data).BackgroundColor);

        // Cancel returns null data, while removing the colour returns one colour whose background
        // is null or empty. The ?? "" folds both of those into "".
        foreach (var (button, expected) in new[] { ("Abbrechen", (string)null), ("Farbe entfernen", "") })
        {
            answer = Dialogs.ShowDialogAsync(typeof(ColorThemePicker), parameters);
            modals.WaitForElement(".blazored-modal .bg");
            modals.FindAll("button").Single(b => b.TextContent.Trim() == button).Click();
            var colours = (List<ColorViewModel>)((ModalResult)await Done(answer)).Data;
            Assert.Equal(expected, colours == null ? null : colours.Single().BackgroundColor ?? "");
        }
    }

    [Fact]
    public async Task CreatePDFModal_PreviewsTheDraftWithTheDefaultTemplate_AndAgainWithThePickedOne()
    {
        AddModules();
        var api = Get<IPMSApiClient>();
        var invoice = await api.PostAsync<InvoiceDTO>(new InvoiceDTO { Id = Guid.NewGuid() }, "accounting/Invoices");
        var standard = await api.PostAsync<InvoiceTemplateDTO>(new InvoiceTemplateDTO { Id = Guid.NewGuid(), Name = "Standard" }, "masterdata/InvoiceTemplates");
        // Of the two templates, only the second is the default, so the preview starts with it.
        var group = await api.PostAsync<InvoiceTemplateDTO>(new InvoiceTemplateDTO { Id = Guid.NewGuid(), Name = "Gruppe", IsDefault = true }, "masterdata/InvoiceTemplates");
        foreach (var template in new[] { standard, group })
        {
            // A preview is stored for each invoice/template pair, and each Result names its
            // template, so the embed's src shows which template is being previewed.
            await api.PostAsync<StringResultDTO>(new StringResultDTO { Result = "data:" + template.Name, Base64Result = "AAAA" },
                "accounting/InvoiceDocuments", $"CreateInvoiceDocumentPreviewAsync/{invoice.Id}/{template.Id}");
        }
        var modals = Modals();
        var closed = Dialogs.ShowDialogAsync(typeof(CreatePDFModal), new (string, object)[] { ("Title", "Rechnung"), ("DataContext", invoice.Id) });
        // The component appends #toolbar=0 to the preview source.
        modals.WaitForAssertion(() => Assert.Equal("data:Gruppe#toolbar=0", modals.Find("embed#pdfPreview").GetAttribute("src")));
        // Selecting option 0 switches the preview to the other template.
        modals.Find(".blazored-modal select").Change("0");
        modals.WaitForAssertion(() => Assert.Equal("data:Standard#toolbar=0", modals.Find("embed#pdfPreview").GetAttribute("src")));
        modals.FindAll("button").Single(b => b.TextContent.Trim() == "Schließen").Click();
        await Done(closed);
    }

    [Fact]
    public async Task CreatePDFModal_PrintsTheStoredDocument_AndReportsTheDailyClosingThePrintStarted()
    {
        AddModules();
        var invoice = await Get<IPMSApiClient>().PostAsync<InvoiceDTO>(new InvoiceDTO { Id = Guid.NewGuid(), InvoiceNumber = "R-1" }, "accounting/Invoices");
        // GetInvoiceDocument answers with base64 content and a file name. PrintInvoiceDocument
        // answers with an id, after which the daily closing message is expected.
        await Answer("accounting/Invoices/GetInvoiceDocument", new DORLELIOResult<GetInvoiceDocumentResponseDTO> { Value = new("AAAA", "R-1.pdf") });
        await Answer("accounting/Invoices/PrintInvoiceDocument", new DORLELIOResult<PrintInvoiceDocumentResponseDTO> { Value = new(Guid.NewGuid()) });
        var modals = Modals();
        // The dialog task is dropped, since the modal stays open after printing and only its
        // message is checked.
        _ = Dialogs.ShowDialogAsync(typeof(CreatePDFModal), new (string, object)[] { ("Title", "Rechnung"), ("DataContext", invoice.Id) });
        modals.WaitForElement("embed#pdfPreview");
        modals.FindAll("button").Single(b => b.TextContent.Trim() == "Drucken").Click();
        modals.WaitForAssertion(() => Assert.Contains("Der Tagesabschluss wurde erfolgreich angestoßen.", modals.Markup));
    }

    [Fact]
    public async Task SendinvoiceDocumentModal_Sends_AndClosesWithTheServersAnswer()
    {
        AddModules();
        // SendInvoiceDocument answers with a successful, empty response. The modal then closes
        // with that response object as its data.
        await Answer("accounting/Invoices/SendInvoiceDocument", new DORLELIOResult<SendInvoiceDocumentResponseDTO> { Value = new() });
        var modals = Modals();
        var sent = Dialogs.ShowDialogAsync(typeof(SendinvoiceDocumentModal), new (string, object)[] { ("Invoice", new InvoiceDTO { Id = Guid.NewGuid() }),
            ("Title", "Rechnung versenden"), ("PrefilledEmail", "gast@example.org") });
        modals.WaitForElement(".send-invoice-document");
        modals.FindAll("button").Single(b => b.TextContent.Trim() == "Senden").Click();
        Assert.IsType<SendInvoiceDocumentResponseDTO>(((ModalResult)await Done(sent)).Data);
    }
}
