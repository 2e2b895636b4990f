using DORLELIO.Shared.Core.DTOs.MasterDataModule.CorrespondenceTemplates;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.CorrespondenceTemplates
{
    /// <summary>
    /// Interface for the CorrespondenceTemplateProxy.
    /// </summary>
    public interface ICorrespondenceTemplateProxy : IEntityProxy<CorrespondenceTemplateDTO>
    {
        /// <summary>
        /// Adds or updates a <see cref="CorrespondenceTemplate"/>.
        /// </summary>
        /// <param name="entityDTO">The <see cref="CorrespondenceTemplateDTO"/>.</param>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns>The saved <see cref="CorrespondenceTemplateDTO"/>.</returns>
        public Task<CorrespondenceTemplateDTO> SaveAsync(CorrespondenceTemplateDTO entityDTO, string cultureCode = null);


        /// <summary>
        /// Returns the predefined templates of one category. There is no culture code parameter,
        /// unlike the other methods here.
        /// </summary>
        public Task<List<PredefinedTemplateDTO>> GetPredefinedTemplatesAsync(PredefinedTemplateCategory category);
    }
}
