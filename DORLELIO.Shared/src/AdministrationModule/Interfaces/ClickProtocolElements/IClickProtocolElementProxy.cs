/*
 * Proxy for click protocol elements. Besides the generic entity operations, it posts a whole list
 * in a single call and returns the resulting list.
 */
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.ClickProtocolElements;
using DORLELIO.Shared.Core.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.AdministrationModule.Interfaces.ClickProtocolElements
{
    public interface IClickProtocolElementProxy : IEntityProxy<ClickProtocolElementDTO>
    {
        Task<List<ClickProtocolElementDTO>> PostRangeAsync(List<ClickProtocolElementDTO> entityDTOs, string cultureCode = null);
    }
}
