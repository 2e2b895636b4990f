/*
 * Binds the base proxy's generic operations for correspondence contents to the
 * masterdata/CorrespondenceContents route. The class adds no operations of its own, so its
 * behavior comes from DORLELIOProxyBase, driven by the Controller value set here. No session cache
 * is involved.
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
	/// This class implements interface <see cref="ICorrespondenceContentProxy"/>
	/// </summary>
	public class CorrespondenceContentProxy : DORLELIOProxyBase<CorrespondenceContentDTO>, ICorrespondenceContentProxy
	{
		private readonly IPMSApiClient apiClient;
		private readonly ILogger<CorrespondenceContentProxy> logger;

		/// <inheritdoc/>
		public override string Controller { get; set; } = "masterdata/CorrespondenceContents";

		/// <summary>
		/// Creates new instance of <see cref="CorrespondenceContentProxy"/>.
		/// </summary>
		/// <param name="apiClient"></param>
		/// <param name="logger"></param>
		public CorrespondenceContentProxy(IPMSApiClient apiClient, ILogger<CorrespondenceContentProxy> logger) : base(apiClient)
		{
			// The client given to the base constructor is also kept in this class's own field.
			this.apiClient = apiClient;
			this.logger = logger;
		}
	}
}
