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

namespace DORLELIO.Tests.Blazor;

/// <summary>Job 17: DialogService opens each modal inside CascadingBlazoredModal and hands back its result.</summary>
[Collection("Blazor")]
public class DialogTests(BackOfficeFixture backOffice) : BlazorHost(backOffice)
{
    private IDialogService Dialogs => Get<IDialogService>();

    private static async Task<T> Done<T>(Task<T> task) => await task.WaitAsync(TimeSpan.FromSeconds(5));

    [Theory]
    [InlineData("Ja", true)]
    [InlineData("Nein", false)]
    public async Task YesNoPrompt_HandsBackTheAnswer(string button, bool expected)
    {
        var modals = Modals();
        var answer = Dialogs.ShowYesNoPromptAsync("Löschen", "<b>Wirklich?</b>");
        modals.WaitForAssertion(() => Assert.Equal("Wirklich?", modals.Find(".blazored-modal b").TextContent));
        modals.FindAll("button").Single(b => b.TextContent.Trim() == button).Click();
        Assert.Equal(expected, await Done(answer));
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
        await ok.WaitAsync(TimeSpan.FromSeconds(5));

        var note = Dialogs.ShowYesNoWithNotePromptAsync("Notiz", "Fortfahren?");
        modals.WaitForElement(".blazored-modal");
        modals.FindAll("button").Single(b => b.TextContent.Trim() == "Fortfahren").Click();
        Assert.True(await Done(note));
    }

    [Fact]
    public async Task YesNoInputPrompt_ReturnsTheTypedReason_OrAnEmptyRefusal()
    {
        var modals = Modals();
        var answer = Dialogs.ShowYesNoInputPromptAsync("Storno", (MarkupString)"Grund?");
        modals.WaitForElement(".blazored-modal input").Change("Gast krank");
        modals.FindAll("button").First(b => b.TextContent.Contains("Ja")).Click();
        var result = await Done(answer);
        Assert.True(result.OK);
        Assert.Equal("Gast krank", result.InputText);

        answer = Dialogs.ShowYesNoInputPromptAsync("Storno", (MarkupString)"Grund?");
        modals.WaitForElement(".blazored-modal input").Change("egal");
        modals.FindAll("button").First(b => b.TextContent.Contains("Nein")).Click();
        result = await Done(answer);
        Assert.False(result.OK);
        Assert.Equal("", result.InputText);
    }

    [Fact]
    public async Task DeleteItemPopup_ClosesOkWithTheAnswer()
    {
        var modals = Modals();
        var answer = Dialogs.ShowDialogAsync(typeof(DeleteItemPopup), new (string, object)[] { ("PopupText", "Zimmer 12") });
        Assert.Contains("Möchten Sie Zimmer 12 wirklich löschen?", modals.WaitForElement(".blazored-modal h4").TextContent);
        modals.FindAll("button").Single(b => b.TextContent == "Nein").Click();
        var result = (ModalResult)await Done(answer);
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
        modals.FindAll("button").First().Click();
        var result = (ModalResult)await Done(answer);
        Assert.Equal(date, result.Data);
    }

    [Fact]
    public async Task LoadTemplate_HandsBackTheClickedTemplate()
    {
        var modals = Modals();
        var templates = new List<PredefinedTemplateDTO> { new() { Name = "Standard" }, new() { Name = "Gruppe" } };
        var answer = Dialogs.ShowDialogAsync(typeof(LoadTemplate), "Vorlage", "Templates", templates);
        modals.WaitForElement(".blazored-modal tbody tr");
        modals.FindAll("tbody tr").Single(r => r.TextContent.Contains("Gruppe")).Click();
        modals.FindAll("button").Single(b => b.TextContent == "Speichern").Click();
        var result = await Done(answer);
        Assert.Same(templates[1], result.Data);
    }

    public class SalutationRow : IId
    {
        public Guid Id { get; set; }
        public string Value { get; set; }
    }

    [Fact]
    public async Task DataPicker_LoadsThroughTheProxy_LeavesOutChosenOnes_AndReturnsTheClickedRows()
    {
        Services.AddMasterDataProxies();
        var api = Get<IPMSApiClient>();
        var proxy = Get<ISalutationProxy>();
        var herr = await proxy.PostAsync(new SalutationDTO { Identifier = "mr", Value = "Herr" });
        var frau = await proxy.PostAsync(new SalutationDTO { Identifier = "mrs", Value = "Frau" });
        var divers = await proxy.PostAsync(new SalutationDTO { Identifier = "x", Value = "Divers" });
        var modals = Modals();
        var picked = Dialogs.ShowDataPickerAsync<SalutationRow, SalutationDTO>("Anrede", typeof(ISalutationProxy),
            new() { ("Value", "Anrede") }, alreadySelectedEntries: new() { herr.Id });
        modals.WaitForAssertion(() => Assert.Equal(2, modals.FindAll(".blazored-modal tbody tr").Count));
        Assert.DoesNotContain("Herr", modals.Find("tbody").TextContent);
        modals.FindAll("tbody tr").Single(r => r.TextContent.Contains("Divers")).Click();
        modals.FindAll("button").Single(b => b.TextContent.Trim() == "Übernehmen").Click();
        var rows = await Done(picked);
        Assert.Equal(divers.Id, Assert.Single(rows).Id);
    }

    [Fact]
    public async Task AuditsModal_ShowsAuditsAndJournalOfTheReference()
    {
        Services.AddAdministrationProxies();
        var api = Get<IPMSApiClient>();
        var id = Guid.NewGuid();
        await api.PostAsync<List<AuditDTO>>(new List<AuditDTO> { new() { DateTime = DateTime.Now, TableName = "Rooms", EntryName = "Zimmer 7", OldValues = "{\"a\":1}", UserName = "anna" } },
            "administration/Audits", $"GetForReferenceId/{id}");
        await api.PostAsync<List<JournalDTO>>(new List<JournalDTO> { new() { DateTime = DateTime.Now, Type = JournalType.ReservationCreated, AdditionalInfo = "Preis", UserName = "ben" } },
            "administration/Journals", $"GetForObject/{id}");
        var modals = Modals();
        var closed = Dialogs.ShowDialogAsync(typeof(AuditsModal), new (string, object)[] { ("ReferenceId", id), ("ObjectType", ObjectType.Contract) });
        modals.WaitForAssertion(() => Assert.Contains("Reservierung erstellt (Preis)", modals.Markup));
        modals.FindAll(".st-tab-header")[1].Click();
        Assert.Contains("Zimmer 7", modals.Find(".st-tab-content").TextContent);
        modals.Find(".blazored-modal .fa-x").Click();
        await Done(closed);
    }
}
