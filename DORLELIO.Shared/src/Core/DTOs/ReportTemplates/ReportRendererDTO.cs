/*
 * Holds two byte arrays for a report template: Template and TemplateXML.
 */
namespace DORLELIO.Shared.Core.DTOs.ReportTemplates;

public class ReportRendererDTO
{
    public byte[] Template { get; set; }

    public byte[] TemplateXML { get; set; }
}
