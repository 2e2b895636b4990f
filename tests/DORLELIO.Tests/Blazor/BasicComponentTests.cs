using Bunit;
using DORLELIO.Blazor.Shared.Components;
using DORLELIO.Shared.Core.Enums.Shared;
using DORLELIO.Tests.Support;
using Microsoft.AspNetCore.Components;
using Xunit;

namespace DORLELIO.Tests.Blazor;

/// <summary>Job 18: the basic components render their parameters and react to input.</summary>
[Collection("Blazor")]
public class BasicComponentTests(BackOfficeFixture backOffice) : BlazorHost(backOffice)
{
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
        Assert.Empty(Render<Card>().FindAll(".card-header, .card-footer"));
    }

    [Fact]
    public void Collapse_And_InfoBox_RenderTheirParts()
    {
        var collapse = Render<Collapse>(p => p.Add(c => c.Id, "x").Add(c => c.Label, "Mehr").Add(c => c.CollapseChildContent, "Text"));
        Assert.Equal(".collapse-x", collapse.Find(".st-collapse").GetAttribute("data-bs-target"));
        Assert.Equal(3, collapse.FindAll(".collapse-x").Count);

        var box = Render<InfoBox>(p => p.Add(c => c.Label, "Belegung").Add(c => c.Value, "<b>80</b> %").Add(c => c.IconCssClass, "fa-bed"));
        Assert.Equal("80", box.Find("p b").TextContent);
        Assert.Single(box.FindAll("span"));
        Assert.Empty(box.FindAll("img"));
    }

    [Fact]
    public void Tag_ShowsLabelWithDelete_AndAnEmptyTagIsEditedThenDropped()
    {
        var deleted = new List<string>();
        var tag = Render<Tag>(p => p.Add(c => c.Label, "VIP").Add(c => c.OnDelete, l => deleted.Add(l)));
        tag.Find("button").Click();
        Assert.Equal(new[] { "VIP" }, deleted);

        var empty = Render<Tag>(p => p.Add(c => c.Label, "").Add(c => c.OnDelete, l => deleted.Add(l)));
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
        Assert.Equal("07:00", picker.Find("input").GetAttribute("value"));
        picker.Find("input").Change(typed);
        Assert.Equal(TimeSpan.Parse(expected), value);
    }

    [Fact]
    public void BindableSwitchButton_ClickingTheRightSideTurnsTheLeverOff()
    {
        var lever = true;
        var button = Render<BindableSwitchButton>(p => p.Add(c => c.Lever, true).Add(c => c.LeverChanged, v => lever = v));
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
        var amount = Render<Amount>(p => p.AddCascadingValue(new Microsoft.AspNetCore.Components.Forms.EditContext(new object())).Add(c => c.Value, value).Add(c => c.ValueChanged, v => value = v)
            .Add(c => c.ValueExpression, () => value)
            .Add(c => c.IsPositiveChanged, v => positive = v).Add(c => c.AmountTypeChanged, v => type = v));
        var radios = amount.FindAll("input[type=radio]");
        Assert.Equal(4, radios.Count);
        radios[1].Click();
        amount.FindAll("input[type=radio]")[3].Click();
        Assert.False(positive);
        Assert.Equal(AdjustmentValueType.Percentage, type);
        amount.Find("input:not([type=radio])").Change("12.5");
        Assert.Equal(12.5m, value);
    }
}
