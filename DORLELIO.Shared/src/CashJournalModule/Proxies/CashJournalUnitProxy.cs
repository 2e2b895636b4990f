using DORLELIO.Shared.CashJournalModule.Interfaces.CashJournals;
using DORLELIO.Shared.Core.DTOs.CashJournalModule.CashJournals;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.CashJournalModule.Proxies;

/// <inheritdoc/>
public class CashJournalUnitProxy : ICashJournalUnitProxy
{
    /// <summary>
    /// This class does not derive from DORLELIOProxyBase, so it exposes only the calls defined below.
    /// </summary>
    private readonly IPMSApiClient apiClient;

    /// <summary>
    /// Controller
    /// </summary>
    public readonly string Controller = "cashjournal/CashJournalUnit";

    /// <summary>
    /// CashJournalUnitProxy
    /// </summary>
    public CashJournalUnitProxy(IPMSApiClient apiClient)
    {
        // The client is held for the life of the proxy, and every call in this class goes through
        // it.
        this.apiClient = apiClient;
    }

    /// <inheritdoc/>
    public async Task<List<string>?> StartSession(StartSessionRequestDTO request)
    {
        // Routes come from nameof, so renaming a method here changes the endpoint path it posts
        // to.
        return await apiClient.PostAsync<List<string>>(request, Controller, nameof(StartSession));
    }

    /// <inheritdoc/>
    public async Task<bool> EndSession(EndSessionRequestDTO request)
    {
        // The endpoint reports success as a bool, so no reason is given on failure.
        return await apiClient.PostAsync<bool>(request, Controller, nameof(EndSession));
    }

    /// <inheritdoc/>
    public async Task<bool> PostCashJournalItemForCashJournal(CashJournalItemDTO cashJournalItem)
    {
        return await apiClient.PostAsync<bool>(cashJournalItem, Controller, nameof(PostCashJournalItemForCashJournal));
    }

    /// <inheritdoc/>
    public async Task<DORLELIOResult<BookCashJournalCheckCaseResponseDTO>> BookCashJournalCheckCase(BookCashJournalCheckCaseRequestDTO request)
    {
        // The result is wrapped in DORLELIOResult, which carries more than the bool that the other
        // calls return.
        return await apiClient.PostAsync<DORLELIOResult<BookCashJournalCheckCaseResponseDTO>>(request, Controller, nameof(BookCashJournalCheckCase));
    }

    /// <inheritdoc/>
    public async Task<DORLELIOResult<GetCashJournalItemDocumentResponseDTO>> GetCashJournalItemDocument(GetCashJournalItemDocumentRequestDTO request)
    {
        return await apiClient.PostAsync<DORLELIOResult<GetCashJournalItemDocumentResponseDTO>>(request, Controller, nameof(GetCashJournalItemDocument));
    }
}
