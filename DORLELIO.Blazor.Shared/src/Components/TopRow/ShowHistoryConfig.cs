/*
 * Holds one Show flag, set by the constructor and writable afterwards.
 */
namespace DORLELIO.Blazor.Shared.Components.TopRow
{
    public class ShowHistoryConfig
    {
        public ShowHistoryConfig(bool show)
        {
            Show = show;
        }

        public bool Show { get; set; }
    }
}
