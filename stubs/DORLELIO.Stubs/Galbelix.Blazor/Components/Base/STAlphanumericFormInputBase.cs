// Stand-in for Galbelix.Blazor.Components.GalbelixComponents.Base.STAlphanumericFormInputBase<TValue> of the maker's
// Blazor UI library (not held by the project): the base of inputs of text and numbers; it adds the choice whether
// the number spinner is shown.
using Microsoft.AspNetCore.Components;

namespace Galbelix.Blazor.Components.GalbelixComponents.Base;

public abstract class STAlphanumericFormInputBase<TValue> : STFormInputBase<TValue>
{
    [Parameter]
    public bool ShowSpinnerButton { get; set; } = true;
}
