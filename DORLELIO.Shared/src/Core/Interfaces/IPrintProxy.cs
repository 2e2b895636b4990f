using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.Core.Interfaces
{
    public interface IPrintProxy
    {
        /// <summary>
        /// Printing returns a DORLELIOResult rather than throwing, so callers must check the result.
        /// </summary>
        Task<DORLELIOResult<PrintDocumentResponseDTO>> PrintDocumentAsync(PrintDocumentRequestDTO request);
    }
}
