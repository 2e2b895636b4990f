/*
 * Supplies a fixed dictionary of client entries, filled by the constructor with a HotelId and a
 * Username value.
 */
using Galbelix.Blazor.Interfaces;

namespace DORLELIO.Blazor.Shared.Services {
    public class DORLELIOClientInformation : IClientInformation {

        public DORLELIOClientInformation() {
            Entries.Add("HotelId", "d084be63-7df0-43a4-bda7-51c0cb348ae4");
            Entries.Add("Username", "DebugUser");
        }

        public Dictionary<string, string> Entries { get; set; } = [];
    }
}
