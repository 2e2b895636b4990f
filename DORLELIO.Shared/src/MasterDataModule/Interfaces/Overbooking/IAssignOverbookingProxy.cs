/*
 * Declares a single overbooking assignment call that returns no value.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Overbookings;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Overbooking
{
    public interface IAssignOverbookingProxy
    {
        /// <summary>
        /// Unlike most culture arguments here, cultureCode has no default and must be passed.
        /// </summary>
        Task AssignOverbooking(AssignOverbookingConfigDTO config, string cultureCode);
    }
}
