/*
 * Groups the scope options for WebDAV copy, lock and propfind requests. Only propfind can also
 * reach a resource's children.
 */
namespace DORLELIO.Shared.CalendarModule.Core
{
    public static class ApplyTo
    {
        public enum Copy
        {
            ResourceOnly,
            ResourceAndAncestors
        }

        public enum Lock
        {
            ResourceOnly,
            ResourceAndAncestors
        }

        public enum Propfind
        {
            ResourceOnly,
            ResourceAndChildren,
            ResourceAndAncestors
        }
    }
}
