namespace DORLELIO.Shared.Core.Legacy
{
    /// <summary>
    /// Display name of an enum value (read by NameExtensions.GetName).
    /// </summary>
    public class NameAttribute : Attribute
    {
        public string Name { get; private set; }

        public NameAttribute(string name)
        {
            this.Name = name;
        }
    }
}
