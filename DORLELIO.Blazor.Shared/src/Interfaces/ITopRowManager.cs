/*
 * Lets any caller raise StateChanged for top-row listeners through InvokeStateChanged.
 */
using System;

namespace DORLELIO.Blazor.Shared.Interfaces
{
    public interface ITopRowManager
    {
        event EventHandler StateChanged;
        void InvokeStateChanged(object sender, EventArgs args);
    }
}
