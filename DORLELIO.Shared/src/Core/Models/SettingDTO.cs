/*
 * Holds one setting as category, name and string value, the item type SettingsProxy returns.
 */
namespace DORLELIO.Shared.Core.Models
{
    public class SettingDTO
    {
        public string Category { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
