using System.Xml.Serialization;

namespace DORLELIO.Shared.CalendarModule.Response
{
    /// <summary>
    /// Only distinguishes collection resources from all others.
    /// </summary>
    internal enum ResourceType
    {
        Collection, //If it's a collection type
        Other //If it's any other type of resource, i.e - not a collection.
    }
}
