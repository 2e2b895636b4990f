using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace DORLELIO.Shared.Core.Enums.ReportingModule
{
    public static class KpiExtensions
    {
        /// <summary>
        /// Returns the English description, or the enum name when the member has no
        /// DescriptionEN attribute.
        /// </summary>
        public static string GetDescriptionEN(this Kpi kpi)
        {
            return (kpi.GetType().GetMember(kpi.ToString()).First()
              .GetCustomAttributes(typeof(DescriptionENAttribute), false).FirstOrDefault() as DescriptionENAttribute)?.Description ?? kpi.ToString();
        }
    }
}
