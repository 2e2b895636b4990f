using DORLELIO.Shared.Core.DTOs.QueueModule.QueueRuns;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.QueueModule.Interfaces.QueueRuns;

namespace DORLELIO.Shared.QueueModule.Proxies.QueueRuns;

/// <summary>
/// Proxy for queue runs; all calls come from DORLELIOProxyBase, routed to the "Queue/QueueRuns"
/// controller.
/// </summary>
public class QueueRunProxy : DORLELIOProxyBase<QueueRunDTO>, IQueueRunProxy
{
    private readonly IPMSApiClient client;

    public override string Controller { get; set; } = "Queue/QueueRuns";

    public QueueRunProxy(IPMSApiClient client)
        : base(client)
    {
        this.client = client;
    }
}
