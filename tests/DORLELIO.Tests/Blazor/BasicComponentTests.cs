/*
 * Renders the shared Blazor components with bUnit, drives them through clicks, input, change, key
 * and submit events on their markup, and checks both the markup and what the components report
 * through callbacks that write into local variables. Each test builds on BlazorHost and the back
 * office fixture of the "Blazor" collection, which provide the services, configuration and JS
 * interop the components use. Where a component finishes its work asynchronously (search results,
 * thumbnails, the modal, the credit card list), the checks wait with WaitForAssertion or
 * WaitForElements instead of asserting at once.
 */
using Bunit;
using DORLELIO.Blazor.Shared.Components;
using DORLELIO.Shared.Core.Enums.Shared;
using DORLELIO.Tests.Support;
using Microsoft.AspNetCore.Components;
using Xunit;
using Blazored.Modal;
using DORLELIO.Blazor.Shared.Enums;
using DORLELIO.Blazor.Shared.Models;
using DORLELIO.Shared.AddressModule.Extensions;
using DORLELIO.Shared.AddressModule.Interfaces.CreditCards;
using DORLELIO.Shared.Core.DTOs.AddressModule.CreditCards;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Shared.Interfaces;
using Microsoft.AspNetCore.Components.Web;

namespace DORLELIO.Tests.Blazor;

/// <summary>The basic components render their parameters and react to input.</summary>
[Collection("Blazor")]
public class BasicComponentTests(BackOfficeFixture backOffice) : BlazorHost(backOffice)
{
    /// <summary>
    /// With CollapseCardBody set, one header click removes the body, switches the icon to the down
    /// chevron and raises OnHeaderClick exactly once, with false; without it the click leaves the
    /// body in place.
    /// </summary>
    [Fact]
    public void Card_HeaderClickTogglesTheBodyOnlyWhenCollapsible()
    {
        var clicks = new List<bool>();
        var card = Render<Card>(p => p.Add(c => c.CardTitle, "Gast").Add(c => c.CollapseCardBody, true)
            .Add(c => c.CardBodyChildContent, "Inhalt").Add(c => c.OnHeaderClick, v => clicks.Add(v)));
        Assert.Equal("Inhalt", card.Find(".card-body").TextContent);
        card.Find(".card-header").Click();
        Assert.Empty(card.FindAll(".card-body"));
        Assert.Contains("fa-chevron-down", card.Markup);
        Assert.Equal(new[] { false }, clicks);

        var fixedCard = Render<Card>(p => p.Add(c => c.CardTitle, "Gast").Add(c => c.CardBodyChildContent, "Inhalt"));
        fixedCard.Find(".card-header").Click();
        Assert.Single(fixedCard.FindAll(".card-body"));
        // A card rendered with no parameters at all has neither a header nor a footer.
        Assert.Empty(Render<Card>().FindAll(".card-header, .card-footer"));
    }

    [Fact]
    public void Collapse_And_InfoBox_RenderTheirParts()
    {
        var collapse = Render<Collapse>(p => p.Add(c => c.Id, "x").Add(c => c.Label, "Mehr").Add(c => c.CollapseChildContent, "Text"));
        // The toggle's data-bs-target is the selector built from Id, so "x" gives ".collapse-x";
        // three elements carry that class.
        Assert.Equal(".collapse-x", collapse.Find(".st-collapse").GetAttribute("data-bs-target"));
        Assert.Equal(3, collapse.FindAll(".collapse-x").Count);

        var box = Render<InfoBox>(p => p.Add(c => c.Label, "Belegung").Add(c => c.Value, "<b>80</b> %").Add(c => c.IconCssClass, "fa-bed"));
        // Value is rendered as markup, not as escaped text, so the bold "80" can be found as an
        // element.
        Assert.Equal("80", box.Find("p b").TextContent);
        // With IconCssClass given, the box shows one span and no img.
        Assert.Single(box.FindAll("span"));
        Assert.Empty(box.FindAll("img"));
    }

    [Fact]
    public void Tag_ShowsLabelWithDelete_AndAnEmptyTagIsEditedThenDropped()
    {
        var deleted = new List<string>();
        var tag = Render<Tag>(p => p.Add(c => c.Label, "VIP").Add(c => c.OnDelete, l => deleted.Add(l)));
        // The delete button raises OnDelete with the tag's own label.
        tag.Find("button").Click();
        Assert.Equal(new[] { "VIP" }, deleted);

        var empty = Render<Tag>(p => p.Add(c => c.Label, "").Add(c => c.OnDelete, l => deleted.Add(l)));
        // A tag with an empty label renders an input instead; losing focus while it is still empty
        // raises OnDelete with the empty string, so the list ends as "VIP" then "".
        empty.Find("input").TriggerEvent("onfocusout", new Microsoft.AspNetCore.Components.Web.FocusEventArgs());
        Assert.Equal(new[] { "VIP", "" }, deleted);
    }

    [Fact]
    public void ButtonsGroup_RaisesTheClickedSide()
    {
        var sides = new List<string>();
        var group = Render<ButtonsGroup>(p => p.Add(c => c.LeftButtonLabel, "Links").Add(c => c.RightButtonLabel, "Rechts")
            .Add(c => c.LeftButtonClicked, () => sides.Add("L")).Add(c => c.RightButtonClicked, () => sides.Add("R")));
        group.FindAll("button")[1].Click();
        group.FindAll("button")[0].Click();
        // Clicking right and then left gives "R" then "L", so each button raises only its own
        // callback.
        Assert.Equal(new[] { "R", "L" }, sides);
    }

    [Theory]
    [InlineData("09:30", "09:30:00")]
    [InlineData("18:15:20", "18:15:20")]
    [InlineData("kaputt", "07:00:00")]
    public void TimePicker_TakesHoursAndMinutes_AndIgnoresWhatDoesNotParse(string typed, string expected)
    {
        var value = TimeSpan.FromHours(7);
        var picker = Render<TimePicker>(p => p.Add(c => c.Value, value).Add(c => c.ValueChanged, v => value = v));
        // The value starts at seven hours and is shown as hours and minutes only.
        Assert.Equal("07:00", picker.Find("input").GetAttribute("value"));
        picker.Find("input").Change(typed);
        // "09:30" gives 09:30:00 and "18:15:20" keeps its seconds; "kaputt" does not parse, so
        // value stays at the starting 07:00:00.
        Assert.Equal(TimeSpan.Parse(expected), value);
    }

    [Fact]
    public void BindableSwitchButton_ClickingTheRightSideTurnsTheLeverOff()
    {
        var lever = true;
        var button = Render<BindableSwitchButton>(p => p.Add(c => c.Lever, true).Add(c => c.LeverChanged, v => lever = v));
        // With Lever true the switch carries the green class; clicking the second radio reports
        // false through LeverChanged and turns it red.
        Assert.Contains("switcher-green-bg", button.Markup);
        button.FindAll("input[type=radio]")[1].Click();
        Assert.False(lever);
        Assert.Contains("switcher-red-bg", button.Markup);
    }

    [Fact]
    public void Amount_SwitchesSignAndType_AndTakesTheNumber()
    {
        decimal? value = 5m;
        var positive = true;
        var type = AdjustmentValueType.Absolute;
        // Amount gets a cascading EditContext over a plain object and a ValueExpression besides
        // Value and ValueChanged.
        var amount = Render<Amount>(p => p.AddCascadingValue(new Microsoft.AspNetCore.Components.Forms.EditContext(new object())).Add(c => c.Value, value).Add(c => c.ValueChanged, v => value = v)
            .Add(c => c.ValueExpression, () => value)
            .Add(c => c.IsPositiveChanged, v => positive = v).Add(c => c.AmountTypeChanged, v => type = v));
        var radios = amount.FindAll("input[type=radio]");
        // Four radios: the second clicked sets the sign to negative, the fourth sets the type to
        // Percentage.
        Assert.Equal(4, radios.Count);
        radios[1].Click();
        // Queried again after the first click's render instead of reusing the earlier list.
        amount.FindAll("input[type=radio]")[3].Click();
        Assert.False(positive);
        Assert.Equal(AdjustmentValueType.Percentage, type);
        // The number box is the only input that is not a radio; "12.5" comes back as 12.5m through
        // ValueChanged.
        amount.Find("input:not([type=radio])").Change("12.5");
        Assert.Equal(12.5m, value);
    }

    [Fact]
    public void Table_ForwardsTheSearch_AndTheColumnChooserKeepsAColumnVisible_InTheSession()
    {
        var searched = new List<string>();
        List<GridViewItem> changed = null;
        var columns = new List<GridViewItem> { new() { Name = "Zimmer" }, new() { Name = "Gast" } };
        var table = Render<Table>(p => p.Add(t => t.Title, "Zimmer").Add(t => t.AvailableColumns, columns).Add(t => t.GridContent, "Raster")
            .Add(t => t.OnTextChange, s => searched.Add(s)).Add(t => t.AvailableColumnsChanged, c => changed = c));
        Assert.Equal("Raster", table.Find(".table-body").TextContent);
        table.Find(".st-search-field input").Input("101");
        table.Find(".st-search-field input").KeyUp(new KeyboardEventArgs());
        // The typed text reaches OnTextChange once, on the key-up after the input.
        Assert.Equal(new[] { "101" }, searched);

        // Both columns are unchecked, yet after submit every column reported is still visible, so
        // the chooser keeps a visible column.
        for (var i = 0; i < 2; i++)
            table.FindAll("[role=tooltip] input[type=checkbox]")[i].Change(false);
        table.Find("[role=tooltip] form").Submit();
        Assert.All(changed, c => Assert.True(c.IsVisible));
        // The chosen columns are written to sessionStorage under a key ending in
        // "_SelectedColumns".
        Assert.Equal("WmltbWVy_SelectedColumns", JSInterop.Invocations["sessionStorage.setItem"][0].Arguments[0]);

        JSInterop.Setup<string>("sessionStorage.getItem", "WmltbWVy_SelectedColumns").SetResult("[{\"Name\":\"Gast\",\"IsVisible\":false}]");
        Render<Table>(p => p.Add(t => t.Title, "Zimmer").Add(t => t.AvailableColumns, columns).Add(t => t.AvailableColumnsChanged, c => changed = c));
        // A stored list replaces the given columns: the saved single entry, hidden, is all that
        // AvailableColumnsChanged receives.
        Assert.False(Assert.Single(changed).IsVisible);

        // Stored sorted A-Z beside the standard order: a column hidden before switching back stays hidden.
        JSInterop.Setup<string>("sessionStorage.getItem", "R2FzdA_SelectedColumns").SetResult("[{\"Name\":\"Gast\"},{\"Name\":\"Zimmer\"}]");
        JSInterop.Setup<string>("sessionStorage.getItem", "R2FzdA_SelectedColumns_orig").SetResult("[{\"Name\":\"Zimmer\"},{\"Name\":\"Gast\"}]");
        var sorted = Render<Table>(p => p.Add(t => t.Title, "Gast").Add(t => t.AvailableColumns, columns).Add(t => t.AvailableColumnsChanged, c => changed = c));
        // In the stored sorted order the first checkbox belongs to "Gast".
        sorted.FindAll("[role=tooltip] input[type=checkbox]")[0].Change(false);
        sorted.FindAll("[role=tooltip] button")[0].Click();
        sorted.Find("[role=tooltip] form").Submit();
        // After the first tooltip button, the result comes back in the order stored under the
        // "_orig" key, with "Gast" still hidden.
        Assert.Equal(new[] { ("Zimmer", true), ("Gast", false) }, changed.Select(c => (c.Name, c.IsVisible)));

        // A table without a title still loads its column chooser.
        Assert.Equal(2, Render<Table>(p => p.Add(t => t.AvailableColumns, columns)).FindAll("[role=tooltip] input[type=checkbox]").Count);
    }

    [Fact]
    public void STTextarea_MarksRequired_LimitsLength_AndReportsTheTextOnChange()
    {
        var text = "alt";
        var area = Render<STTextarea>(p => p.Add(c => c.Label, "Notiz").Add(c => c.IsRequired, true).Add(c => c.MaxLength, 200)
            .Add(c => c.Value, text).Add(c => c.ValueChanged, v => text = v));
        // IsRequired appends an asterisk to the label, and MaxLength becomes the textarea's
        // maxlength attribute.
        Assert.Equal("Notiz*", area.Find("label").TextContent);
        Assert.Equal("200", area.Find("textarea").GetAttribute("maxlength"));
        area.Find("textarea").Change("neu");
        Assert.Equal("neu", text);
    }

    [Fact]
    public void STTypeahead_SelectsAResult_AndOffersNewAddressOnceWhenNothingIsFound()
    {
        string picked = null;
        var added = 0;
        var names = new[] { "Müller", "Mülheim" };
        // Debounce 0 runs the search without waiting, and MinimumLenght 2 lets the two-letter
        // input search.
        var typeahead = Render<STTypeahead<string>>(p => p.Add(c => c.Debounce, 0).Add(c => c.MinimumLenght, 2)
            .Add(c => c.OnSearch, f => Task.FromResult(names.Where(n => n.StartsWith(f)))).Add(c => c.ResultTemplate, n => n)
            .Add(c => c.SelectTemplate, n => n).Add(c => c.ValueChanged, v => picked = v).Add(c => c.OnAddNew, () => added++));
        typeahead.Find("input").Input("Xy");
        // "Xy" matches neither name, so the only entry is the add-new one, whose click calls
        // OnAddNew once.
        typeahead.WaitForAssertion(() => Assert.Single(typeahead.FindAll(".hover-dblue")));
        typeahead.Find(".hover-dblue").Click();
        Assert.Equal(1, added);

        typeahead.Find("input").Input("Mül");
        typeahead.WaitForAssertion(() => Assert.Equal(2, typeahead.FindAll(".blazored-typeahead__result").Count));
        // With two results the list still holds exactly one add-new entry, and clicking the second
        // result reports that name through ValueChanged.
        Assert.Single(typeahead.FindAll(".hover-dblue"));
        typeahead.FindAll(".blazored-typeahead__result")[1].Click();
        Assert.Equal("Mülheim", picked);
    }

    [Fact]
    public void Images_ShowTheThumbnail_TheBadges_AndRemove()
    {
        // Image with only a Style falls back to the room picture.
        Assert.Equal("/imgs/room.jpeg", Render<Image>(p => p.Add(c => c.Style, "width:5rem")).Find("img").GetAttribute("src"));
        var removed = 0;
        var file = new FileDTO { FileUrl = "/files/h1/pic.jpg", FileType = FileType.Image, FileLabel = "Lobby" };
        var image = Render<DORLELIOImage>(p => p.Add(c => c.FileDTO, file).Add(c => c.ShowThumbnail, true).Add(c => c.TopRowMode, TopRowMode.Edit)
            .Add(c => c.ErrorMsg, "Zu groß").Add(c => c.ShowPreviewBadge, true).Add(c => c.OnRemove, () => removed++));
        // With ShowThumbnail the source gets "tn_" before the file name in the same folder, so
        // "/files/h1/pic.jpg" becomes "/files/h1/tn_pic.jpg".
        image.WaitForAssertion(() => Assert.Equal("/files/h1/tn_pic.jpg", image.Find("img").GetAttribute("src")));
        Assert.Equal("Zu groß", image.Find(".errorBadge").TextContent);
        // ErrorMsg shows as the error badge, and no not-saved badge appears for this file.
        Assert.Empty(image.FindAll(".notSavedBadge"));
        image.Find(".toolbar button").Click();
        Assert.Equal(1, removed);

        var details = Render<DORLELIOImage>(p => p.Add(c => c.FileDTO, file).Add(c => c.TopRowMode, TopRowMode.Details));
        Assert.Empty(details.FindAll(".toolbar"));
        // In Details mode there is no toolbar and the input is disabled.
        Assert.True(details.Find("input").HasAttribute("disabled"));
    }

    [Fact]
    public void ThemePicker_OpensTheColourPicker_AndTakesTheChosenColour()
    {
        // Two configured colours, indexed 0 and 1, each with a background and a foreground in hex
        // without "#".
        Config["Colors:0:BackgroundColor"] = "ff0000";
        Config["Colors:0:ForegroundColor"] = "ffffff";
        Config["Colors:1:BackgroundColor"] = "ffffff";
        Config["Colors:1:ForegroundColor"] = "00305e";
        string chosen = null;
        // The picker sits inside CascadingBlazoredModal because it opens its colour choice as a
        // Blazored modal.
        var host = Render<CascadingBlazoredModal>(p => p.AddChildContent<ThemePicker>(t => t.Add(c => c.Label, "Farbe")
            .Add(c => c.SelectedBackgroundColorChanged, v => chosen = v)));
        // Before any choice the background is white, the second configured colour, and its swatch
        // is the one marked selected.
        Assert.Equal("background-color:#ffffff", host.Find(".st-themePicker").GetAttribute("style"));
        host.Find(".form-control").Click();
        var swatches = host.WaitForElements(".blazored-modal .bg");
        Assert.Contains("selected", swatches[1].ClassName);
        swatches[0].Click();
        host.FindAll("button").Single(b => b.TextContent.Trim() == "Übernehmen").Click();
        // The callback receives the configured value without "#", while the style adds it.
        host.WaitForAssertion(() => Assert.Equal("ff0000", chosen));
        Assert.Equal("background-color:#ff0000", host.Find(".st-themePicker").GetAttribute("style"));
    }

    /// <summary>
    /// Runs once with multiple cards allowed and once without; the steps and results are the same
    /// for both.
    /// </summary>
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public async Task CreditCardSelection_ListsTheContactsCards_SelectsAndDeletesThroughTheProxy(bool allowMultipleCards)
    {
        // Registers the address proxies before the card is stored through ICreditCardProxy.
        Services.AddAddressProxies();
        var proxy = Get<ICreditCardProxy>();
        var contact = Guid.NewGuid();
        var card = await proxy.PostAsync(new CreditCardDTO { ContactId = contact, MaskedCard = "4111xx1234", Brand = "Visa", ExpiryMonth = "04", ExpiryYear = "29" });
        await Get<IPMSApiClient>().PostAsync<List<CreditCardDTO>>(new List<CreditCardDTO> { card }, "address/CreditCard", $"GetForContact/{contact}");
        CreditCardDTO selected = null;
        var deleted = new List<Guid>();
        var selection = Render<CreditCardSelection>(p => p.Add(c => c.ContactId, contact).Add(c => c.ValueChanged, v => selected = v)
            .Add(c => c.CreditCardDeleted, id => deleted.Add(id)).Add(c => c.AllowMultipleCards, allowMultipleCards));
        // Only the last four digits of the masked number are shown, and the "Visa" brand maps to
        // an icon path ending in "/VIS.svg".
        selection.WaitForAssertion(() => Assert.Equal("1234", selection.Find(".credit-card-last4").TextContent));
        Assert.EndsWith("/VIS.svg", selection.Find(".card_brand_icon").GetAttribute("src"));
        selection.Find(".padding-top-10").Click();
        // Clicking the card reports, through ValueChanged, the card with the stored Id.
        selection.WaitForAssertion(() => Assert.Equal(card.Id, selected?.Id));

        selection.Find(".fa-trash-can").Click();
        // Deleting reports the card's DeleteId, not its Id, removes the card from the list and
        // from what the proxy returns.
        selection.WaitForAssertion(() => Assert.Equal(new[] { card.DeleteId }, deleted));
        Assert.Empty(selection.FindAll(".credit-card-last4"));
        Assert.DoesNotContain(await proxy.GetAsync(), c => c.Id == card.Id);
    }
}
