/*
 * Holds a background and foreground color pair as plain strings.
 */
namespace DORLELIO.Shared.Core.Models
{
    public class ColorDTO
    {
        public string BackgroundColor { get; set; }
        public string ForegroundColor { get; set; }
    }
}
