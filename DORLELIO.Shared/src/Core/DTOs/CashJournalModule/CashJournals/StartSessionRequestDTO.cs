/*
 * Request for ICashJournalUnitProxy.StartSession, which answers with a nullable list of strings.
 */
namespace DORLELIO.Shared.Core.DTOs.CashJournalModule.CashJournals;

public class StartSessionRequestDTO
{
}
