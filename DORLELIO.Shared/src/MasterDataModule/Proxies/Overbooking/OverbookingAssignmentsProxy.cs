using DORLELIO.Shared.Core.DTOs.MasterDataModule.Overbookings;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.Overbooking;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace DORLELIO.Shared.MasterDataModule.Proxies.Overbooking
{
    /// <summary>
    /// Overbooking assignment proxy; the base proxy supplies the standard operations, this class
    /// adds the range query.
    /// </summary>
    internal class OverbookingAssignmentsProxy : DORLELIOProxyBase<OverbookingAssignmentDTO>, IOverbookingAssignmentsProxy
    {
        private readonly ILogger<OverbookingAssignmentsProxy> logger;
        private readonly IPMSApiClient client;
        


        public override string Controller { get; set; } = "masterdata/OverbookingAssignment";

        public OverbookingAssignmentsProxy(ILogger<OverbookingAssignmentsProxy> logger, IPMSApiClient client)
            : base(client)
        {
            this.logger = logger;
            this.client = client;
        }

        /// <summary>
        /// Method to get all overbooking assignments in the specified date range.
        /// </summary>
        /// <param name="from">Start of date range.</param>
        /// <param name="until">End of date range.</param>
        /// <returns>The overbooking assignments in the specified range.</returns>
        public async Task<List<OverbookingAssignmentDTO>> GetInRangeAsync(long from, long until)
        {
            // Both bounds are put into the path as plain numbers; their unit and whether until is
            // inclusive are decided by the server.
            return await client.GetForAsync<OverbookingAssignmentDTO>(this.Controller, $"GetInRangeAsync/{from}/{until}");
        }
    }
}
