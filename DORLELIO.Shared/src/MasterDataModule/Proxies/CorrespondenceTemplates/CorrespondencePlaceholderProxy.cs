/*
 * Binds the base proxy's generic operations for correspondence placeholders to the
 * masterdata/CorrespondencePlaceholders route. The class declares no operations of its own, so its
 * requests come from DORLELIOProxyBase using the Controller value below. Nothing is cached
 * locally.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.CorrespondenceTemplates;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.CorrespondenceTemplates;
using Microsoft.Extensions.Logging;
using System.Net.Http;

namespace DORLELIO.Shared.MasterDataModule.Proxies.CorrespondenceTemplates
{
	/// <summary>
	/// This class implements interface <see cref="ICorrespondencePlaceholderProxy"/>
	/// </summary>
	public class CorrespondencePlaceholderProxy : DORLELIOProxyBase<CorrespondencePlaceholderDTO>, ICorrespondencePlaceholderProxy
	{
		private readonly IPMSApiClient apiClient;
		private readonly ILogger<CorrespondencePlaceholderProxy> logger;

		/// <inheritdoc/>
		public override string Controller { get; set; } = "masterdata/CorrespondencePlaceholders";

		/// <summary>
		/// Creates new instance of <see cref="CorrespondencePlaceholderProxy"/>.
		/// </summary>
		/// <param name="apiClient"></param>
		/// <param name="logger"></param>
		public CorrespondencePlaceholderProxy(IPMSApiClient apiClient, ILogger<CorrespondencePlaceholderProxy> logger) : base(apiClient)
		{
			// The client given to the base constructor is also kept in this class's own field.
			this.apiClient = apiClient;
			this.logger = logger;
		}
	}
}
