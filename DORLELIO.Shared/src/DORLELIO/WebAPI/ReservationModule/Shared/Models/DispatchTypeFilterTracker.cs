/*
 * Records which dispatch types were filtered out and at which named step, then reports them
 * grouped by type. Callers add entries with AddInformation while filtering and call one of the
 * summary methods afterwards. One returns a technical report and the other a German one.
 */
using DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings;
using DORLELIO.Shared.Core.Extensions;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DORLELIO.WebAPI.ReservationModule.Shared.Models
{
    public class DispatchTypeFilterTracker
    {
        public List<(DispatchType DispatchType, string Step)> DispatchTypesFilterOutInStepInformations { get; private set; } = new();
        public void AddInformation(DispatchType type, string step)
        {
            this.DispatchTypesFilterOutInStepInformations.Add((type, step));
        }

        public string Summarize()
        {
            // GroupBy keeps the order in which each type first appears, and the steps within a
            // group stay in insertion order. A type added for steps "A" and then "C" yields one
            // line ending in "A,C". With no entries, only the header line is returned.
            var groupedDispatchTypes = this.DispatchTypesFilterOutInStepInformations.GroupBy(x => x.DispatchType);
            var builder = new StringBuilder();
            builder.AppendLine("SUMMARY OF DISPATCHTYPE-FILTERING:");
            foreach (var groupedDispatchType in groupedDispatchTypes)
            {
                builder.AppendLine($"- {groupedDispatchType.Key} filtered out in step: {string.Join(",", groupedDispatchType.Select(x => x.Step))}");
            }

            return builder.ToString();
        }

        public string SummarizeReadableOptimized()
        {
            var groupedDispatchTypes = this.DispatchTypesFilterOutInStepInformations.GroupBy(x => x.DispatchType);
            var builder = new StringBuilder();
            builder.AppendLine("Folgende Versandoptionen werden nicht automatisch generiert:");
            foreach (var groupedDispatchType in groupedDispatchTypes)
            {
                // This version prints each type's description through GetDescription rather than
                // the enum member name.
                builder.AppendLine($"- {groupedDispatchType.Key.GetDescription()} ( Herausgefiltert durch: {string.Join(",", groupedDispatchType.Select(x => x.Step))} )");
            }

            return builder.ToString();
        }
    }
}
