/*
 * Shows or hides a hotel selector and raises ToggleSelector; IsVisible holds the current state.
 */
using System;

namespace DORLELIO.Blazor.Shared.Interfaces
{
    public interface IHotelSelectorService
    {
        bool IsVisible { get; }

        event EventHandler ToggleSelector;

        void ShowSelector();
        void HideSelector();
    }
}
