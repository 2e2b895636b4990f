namespace DORLELIO.Shared.Core.Enums.ReportingModule
{
    /// <summary>
    /// English description of an enum value, beside its German [Description].
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class DescriptionENAttribute : Attribute
    {
        public string Description { get; private set; }

        public DescriptionENAttribute(string description)
        {
            this.Description = description;
        }
    }
}
