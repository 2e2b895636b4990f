/*
 * Relays StateChanged to subscribers, passing on whatever sender and arguments the caller of
 * InvokeStateChanged supplies.
 */
using DORLELIO.Blazor.Shared.Interfaces;

namespace DORLELIO.Blazor.Shared.Services {
    public class TopRowManager : ITopRowManager {

        public event EventHandler? StateChanged;

        public void InvokeStateChanged(object sender, EventArgs args) {
            StateChanged?.Invoke(sender, args);
        }
    }
}
