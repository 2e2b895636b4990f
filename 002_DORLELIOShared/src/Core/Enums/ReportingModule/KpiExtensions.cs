using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace DORLELIO.Shared.Core.Enums.ReportingModule
{
    public static class KpiExtensions
    {
        /// <summary>
        /// Returns the English description. Indexing [0] throws when the member has no
        /// DescriptionEN attribute, so the ToString fallback only covers a null cast.
        /// </summary>
        public static string GetDescriptionEN(this Kpi kpi)
        {
            return (kpi.GetType().GetMember(kpi.ToString()).First()
              .GetCustomAttributes(typeof(DescriptionENAttribute), false)[0] as DescriptionENAttribute)?.Description ?? kpi.ToString();
        }
    }
}
