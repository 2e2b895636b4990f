namespace DORLELIO.Shared.Core.Enums
{
    /// <summary>
    /// Category of the predefined text templates that the back office serves (PredefinedTemplateDTO, ICorrespondenceTemplateProxy.GetPredefinedTemplatesAsync).
    /// No member is named by the code here; the values come from the back office.
    /// </summary>
    public enum PredefinedTemplateCategory
    {
    }
}
