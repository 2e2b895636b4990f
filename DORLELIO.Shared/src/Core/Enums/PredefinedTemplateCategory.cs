namespace DORLELIO.Shared.Core.Enums
{
    /// <summary>
    /// Category of a predefined text template; the proxy asks the server for the templates of one category.
    /// </summary>
    public enum PredefinedTemplateCategory
    {
    }
}
