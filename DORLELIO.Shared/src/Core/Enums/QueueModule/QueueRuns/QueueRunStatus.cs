/*
 * States of a queued job run; In_Queue is 0, so a default run reads as queued.
 */
namespace DORLELIO.Shared.Core.Enums.QueueModule.QueueRuns;

public enum QueueRunStatus
{
    In_Queue = 0,
    In_Progress = 1,
    Successful = 2,
    Failed = 3
}
