using DORLELIO.Shared.Core.DTOs.MasterDataModule.Salutations;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Salutations
{
    /// <summary>
    /// Proxy interface for accessing <see cref="SalutationDTO"/> entities from the client.
    /// It is used to restrict access for clients and does not support write operations for now.
    /// </summary>
    public interface IClientSalutationProxy
    {
        /// <summary>
        /// Read-only listing; skip and take page the result.
        /// </summary>
        Task<List<SalutationDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null);
    }
}
