/*
 * Links one indicator to one category by Guid, with its own Id for IId.
 */
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.ReportingModule.Preferences {
    public class IndicatorCategoryDTO: IId {
        public Guid Id { get; set; }
        public Guid IndicatorId { get; set; }
        public Guid CategoryId { get; set; }
    }
}
