/*
 * Copies a Telerik grid's paging, sorting, filtering, grouping and aggregate settings into a plain
 * class and back again. Two extension methods fill the envelope, one from a grid read event and
 * one from a DataSourceRequest, and a third builds a new DataSourceRequest from an envelope. Each
 * of the three mappings moves the same eight members, Skip, Page, PageSize, the four descriptor
 * lists and GroupPaging, so a round trip gives back the same values.
 */
using System.Collections.Generic;

using Telerik.Blazor.Components;
using Telerik.DataSource;

namespace DORLELIO.Shared.Core.DTOs.Shared
{
    public class DataSourceRequestEnvelope
    {
        public int Skip { get; set; }
        public int Page { get; set; }
        public int PageSize { get; set; }
        public IList<SortDescriptor> Sorts { get; set; }
        public IList<IFilterDescriptor> Filters { get; set; }
        public IList<GroupDescriptor> Groups { get; set; }
        public IList<AggregateDescriptor> Aggregates { get; set; }
        public bool GroupPaging { get; set; }
    }

    /// <summary>
    /// Holds the three mappings as extension methods, so they are called on the grid event, the
    /// request or the envelope itself.
    /// </summary>
    public static class DataSoruceMappingExtensions
    {
        /// <summary>
        /// Reads everything through args.Request, so a null args or a null Request throws here.
        /// </summary>
        public static DataSourceRequestEnvelope ToDataSourceRequestEnvelope(this GridReadEventArgs args)
        {
            return new DataSourceRequestEnvelope()
            {
                Skip = args.Request.Skip,
                Page = args.Request.Page,
                PageSize = args.Request.PageSize,
                Filters = args.Request.Filters,
                Sorts = args.Request.Sorts,
                Aggregates = args.Request.Aggregates,
                GroupPaging = args.Request.GroupPaging,
                Groups = args.Request.Groups,
            };
        }

        /// <summary>
        /// Gives the same result as the grid overload when it is passed args.Request.
        /// </summary>
        public static DataSourceRequestEnvelope ToDataSourceRequestEnvelope(this DataSourceRequest request)
        {
            return new DataSourceRequestEnvelope()
            {
                Skip = request.Skip,
                Page = request.Page,
                PageSize = request.PageSize,
                Filters = request.Filters,
                Sorts = request.Sorts,
                Aggregates = request.Aggregates,
                GroupPaging = request.GroupPaging,
                Groups = request.Groups,
            };
        }

        /// <summary>
        /// Turns an envelope back into a DataSourceRequest for use with the Telerik data source.
        /// Skip, Page, PageSize, the lists and GroupPaging are carried over.
        /// </summary>
        public static DataSourceRequest ToDataSourceRequest(this DataSourceRequestEnvelope envelope)
        {
            // Skip and Page are both taken as given, and neither is worked out from the other or
            // from PageSize, so the sender must keep them consistent.
            return new DataSourceRequest()
            {
                Skip = envelope.Skip,
                Page = envelope.Page,
                PageSize = envelope.PageSize,
                Filters = envelope.Filters,
                Sorts = envelope.Sorts,
                Aggregates = envelope.Aggregates,
                GroupPaging = envelope.GroupPaging,
                Groups = envelope.Groups,
            };
        }
    }
}
