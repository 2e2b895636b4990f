using DORLELIO.Shared.Core.DTOs.MasterDataModule.Equipments;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.Equipments;

namespace DORLELIO.Shared.MasterDataModule.Proxies.Equipments
{
	/// <summary>
	/// This class implements interface <see cref="IEquipmentTemplateProxy"/>
	/// </summary>
	public class EquipmentTemplateProxy : DORLELIOProxyBase<EquipmentTemplateDTO>, IEquipmentTemplateProxy
	{
		private readonly IPMSApiClient apiClient;

		/// <inheritdoc/>
		public override string Controller { get; set; } = "masterdata/EquipmentTemplates";

		/// <summary>
		/// Creates new instance of <see cref="EquipmentTemplateProxy"/>.
		/// </summary>
		/// <param name="apiClient"></param>
		public EquipmentTemplateProxy(IPMSApiClient apiClient) : base(apiClient)
		{
			// This class adds nothing beyond the base class and no session cache is used.
			this.apiClient = apiClient;
		}
	}
}
