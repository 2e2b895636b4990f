/*
 * Extends the base proxy for correspondence templates with two calls: a save, and a lookup of
 * predefined templates by category. Both go straight through the API client to
 * masterdata/CorrespondenceTemplates without any local caching. Their results are returned just as
 * the client gives them.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.CorrespondenceTemplates;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.CorrespondenceTemplates;
using Microsoft.Extensions.Logging;
using System.Net.Http;

namespace DORLELIO.Shared.MasterDataModule.Proxies.CorrespondenceTemplates
{
	/// <summary>
	/// This class implements interface <see cref="ICorrespondenceTemplateProxy"/>
	/// </summary>
	public class CorrespondenceTemplateProxy : DORLELIOProxyBase<CorrespondenceTemplateDTO>, ICorrespondenceTemplateProxy
	{
		private readonly IPMSApiClient apiClient;
		private readonly ILogger<CorrespondenceTemplateProxy> logger;

		/// <inheritdoc/>
		public override string Controller { get; set; } = "masterdata/CorrespondenceTemplates";

		/// <summary>
		/// Creates new instance of <see cref="CorrespondenceTemplateProxy"/>.
		/// </summary>
		/// <param name="apiClient"></param>
		/// <param name="logger"></param>
		public CorrespondenceTemplateProxy(IPMSApiClient apiClient, ILogger<CorrespondenceTemplateProxy> logger) : base(apiClient)
		{
			this.apiClient = apiClient;
			this.logger = logger;
		}

		/// <inheritdoc />
		public async Task<CorrespondenceTemplateDTO> SaveAsync(CorrespondenceTemplateDTO entityDTO, string cultureCode = null)
		{
			// Posts to the SaveAsync action under Controller and returns the server's copy of the
			// template. Nothing is stored locally.
			return await apiClient.PostAsync<CorrespondenceTemplateDTO>(entityDTO, Controller, "SaveAsync", cultureCode);
		}

		public async Task<List<PredefinedTemplateDTO>> GetPredefinedTemplatesAsync(PredefinedTemplateCategory category)
		{
			// The enum is placed in the route by string interpolation, so its name forms the path
			// segment after predefinedTemplate/. Unlike the other calls, no culture code is passed
			// here.
			return await apiClient.GetForAsync<PredefinedTemplateDTO>(Controller, $"predefinedTemplate/{category}");
		}
	}
}
