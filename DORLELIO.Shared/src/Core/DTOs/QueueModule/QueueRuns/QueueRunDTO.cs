/*
 * Holds only the inherited EntityDTO members and declares no data of its own.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.QueueModule.QueueRuns;

public class QueueRunDTO : EntityDTO
{
}
