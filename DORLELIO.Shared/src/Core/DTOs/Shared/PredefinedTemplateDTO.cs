/*
 * Holds one template's category, name and content; Name and Content start as empty strings.
 */
using DORLELIO.Shared.Core.Enums;

namespace DORLELIO.Shared.Core.DTOs.Shared
{
    public class PredefinedTemplateDTO
    {
        public PredefinedTemplateCategory Category { get; set; }
        public string Name { get; set; } = "";
        public string Content { get; set; } = "";
    }
}
