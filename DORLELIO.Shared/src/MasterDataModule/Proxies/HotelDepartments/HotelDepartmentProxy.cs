/*
 * Proxy for hotel departments that adds a name list and user-specific routes to the inherited
 * reads. GetDepartmentListAsync builds its list from two sources: first the descriptions of the
 * DepartmentAdditionalAssignment enum, then the names of the departments loaded through the
 * inherited GetAsync. The user methods read and write the departments assigned to one user at the
 * route user/{userId}.
 */
using Mapster;
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelDepartments;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Enums;
using DORLELIO.Shared.MasterDataModule.Interfaces.HotelDepartments;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DORLELIO.Shared.MasterDataModule.Proxies.HotelDepartments
{
    public class HotelDepartmentProxy : DORLELIOProxyBase<HotelDepartmentDTO>, IHotelDepartmentProxy
    {
        private readonly IPMSApiClient client;
        private readonly ILogger<HotelDepartmentProxy> logger;

        public override string Controller { get; set; } = "masterdata/HotelDepartments";

        public HotelDepartmentProxy(
            IPMSApiClient client,
            ILogger<HotelDepartmentProxy> logger) : base(client)
        {
            this.client = client;
            this.logger = logger;
        }

        public async Task<List<string>> GetDepartmentListAsync()
        {
            var departments = await GetAsync();

            var departmentStringList = new List<string>();

            // Enum.GetValues yields the members sorted by their underlying values, so the
            // descriptions come in that order, ahead of any server name.
            foreach (var item in Enum.GetValues(typeof(DepartmentAdditionalAssignment)))
            {
                departmentStringList.Add(((DepartmentAdditionalAssignment)item).GetDescription());
            }

            // Departments without a name are dropped and duplicates are kept. For example, two
            // enum members and three departments, one of them unnamed, give four entries.
            departmentStringList.AddRange(departments.Where(x => x.Name != null).Select(x => x.Name));

            return departmentStringList.ToList();
        }

        public async Task PostForUserAsync(System.Guid userId, List<System.Guid> hotelDepartments)
        {
            // Sends only the department ids, and the server's reply is discarded.
            await client.PostForAsync<HotelDepartmentDTO>(hotelDepartments, Controller, $"user/{userId}");
        }

        public async Task<List<HotelDepartmentDTO>> GetForUserAsync(System.Guid userId, string? cultureCode = null)
        {
            var entities = await client.GetForAsync<HotelDepartmentDTO>(Controller, $"user/{userId}", cultureCode);

            return entities;
        }
    }
}
