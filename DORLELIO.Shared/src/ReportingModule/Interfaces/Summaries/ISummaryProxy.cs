using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.ReportingModule.Summaries;
using DORLELIO.Shared.Core.Enums.ReportingModule;

#nullable enable
namespace DORLELIO.Shared.ReportingModule.Interfaces.Summaries
{
    /// <summary>
    /// Defines the methods a summary proxy must implement
    /// </summary>
    public interface ISummaryProxy : Core.Interfaces.IEntityProxy<SummaryDTO>
    {
        /// <summary>
        /// Returns the summaries of the given category for the given period
        /// </summary>
        /// <param name="categoryId">Id of the category</param>
        /// <param name="start">Start of the period</param>
        /// <param name="end">End of the period</param>
        /// <param name="objectType">If set, restricts the summaries to this object type</param>
        /// <param name="cultureCode"></param>
        /// <returns>List of summaries</returns>
        Task<List<SummaryDTO>> GetForPeriodAsync(Guid categoryId, long start, long end, ObjectType? objectType = null, string? cultureCode = null);
    }
}
