/*
 * Handles overbookings through the shared API client, adding a save and a category read to the
 * operations inherited from DORLELIOProxyBase. Both use the Controller route: the save posts to an
 * action named after the method, and the category read fetches the OverbookingCategories segment.
 * The category read returns a different DTO type from the one the base class is built on.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Overbookings;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.Overbooking;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.MasterDataModule.Proxies.Overbooking
{
    internal class OverbookingProxy : DORLELIOProxyBase<OverbookingDTO>, IOverbookingProxy
    {
        private readonly ILogger<OverbookingProxy> logger;
        private readonly IPMSApiClient client;

        public override string Controller { get; set; } = $"masterdata/Overbooking";
        private readonly List<OverbookingDTO> mockData = new();

        public OverbookingProxy(IPMSApiClient client, ILogger<OverbookingProxy> logger)
            : base(client)
        {
            this.client = client;
            this.logger = logger;
        }

        /// <summary>
        /// Method to save the specified overbooking.
        /// </summary>
        /// <param name="entityDTO">The overbooking.</param>
        /// <returns>The persisted overbooking.</returns>
        public async Task<OverbookingDTO> SaveAsync(OverbookingDTO entityDTO, string? cultureCode = null)
        {
            // The action segment comes from nameof, so it is the literal SaveAsync and follows any
            // rename of the method.
            return await client.PostAsync<OverbookingDTO>(entityDTO, Controller, nameof(SaveAsync), cultureCode);
        }

        /// <summary>
        /// Method to get the overbooking categories.
        /// </summary>
        /// <returns>The overbooking categories.</returns>
        public async Task<List<OverbookingCategoryDTO>> GetOverbookingCategories(string? cultureCode = null)
        {
            // The read is typed on OverbookingCategoryDTO rather than the OverbookingDTO this
            // proxy is built on.
            return await client.GetForAsync<OverbookingCategoryDTO>(Controller, $"OverbookingCategories", cultureCode);
        }
    }
}
