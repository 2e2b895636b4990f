/*
 * Proxy contract for queue runs, adding nothing to the entity proxy.
 */
using DORLELIO.Shared.Core.DTOs.QueueModule.QueueRuns;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.QueueModule.Interfaces.QueueRuns;

public interface IQueueRunProxy : IEntityProxy<QueueRunDTO>
{
}
