using DORLELIO.Shared.Core.DTOs.MasterDataModule.CancellationPolicies;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.CancellationPolicies
{
    /// <summary>
    /// Interface for the CancellationPolicyProxy
    /// </summary>
    public interface ICancellationPolicyProxy : IEntityProxy<CancellationPolicyDTO>
    {
        /// <summary>
        /// Adds or updates a <see cref="CancellationPolicy"/>
        /// </summary>
        /// <param name="cancellationPolicyDTO">The <see cref="CancellationPolicyDTO"/>.</param>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns>The saved <see cref="CancellationPolicyDTO"/>.</returns>
        public Task<CancellationPolicyDTO> SaveAsync(CancellationPolicyDTO cancellationPolicyDTO, string cultureCode = null);
    }
}
