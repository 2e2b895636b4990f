/*
 * Extends IPrintProxy with a test-document print call that, like PrintDocumentAsync, reports
 * through a DORLELIOResult.
 */
using DORLELIO.Shared.Core.DTOs.Shared;
using System.Threading.Tasks;

namespace DORLELIO.Shared.Core.Interfaces
{
    public interface ILocalCarrierPrintProxy : IPrintProxy
    {
        Task<DORLELIOResult<PrintTestDocumentResponseDTO>> PrintTestDocumentAsync(PrintTestDocumentRequestDTO request);
    }
}
