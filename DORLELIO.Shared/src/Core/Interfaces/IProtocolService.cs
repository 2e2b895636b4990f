/*
 * Contract for reporting protocol entries, either as a level with text or as a ready DTO.
 * ForcePostAsync requests posting now, and ProtocolEntriesPosted lets listeners react after
 * entries are posted.
 */
using System;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.Shared;
using DORLELIO.Shared.Core.EventArgs;

namespace DORLELIO.Shared.Core.Interfaces
{
    public interface IProtocolService
    {
        Task ReportAsync(ProtocolLevel protocolLevel, string text);
        Task ReportAsync(ProtocolEntryDTO protocolEntryDTO);
        Task ForcePostAsync();
        event EventHandler<ProtocolEntriesPostedEventArgs> ProtocolEntriesPosted;
    }
}
