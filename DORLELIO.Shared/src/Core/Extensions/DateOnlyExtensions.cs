/*
 * Converts a nullable DateOnly to a DateTime at midnight with unspecified kind, passing null
 * through.
 */
namespace DORLELIO.Shared.Core.Extensions
{
    public static class DateOnlyExtensions
    {
        public static DateTime? ToDateTime(DateOnly? dateOnly)
        {
            if (dateOnly is null)
                return null;

            return dateOnly.Value.ToDateTime(new TimeOnly());
        }
    }
}
