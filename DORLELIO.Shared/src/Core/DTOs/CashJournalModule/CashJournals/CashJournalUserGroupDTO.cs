/*
 * Links a cash journal to a user group by their two ids.
 */
namespace DORLELIO.Shared.Core.DTOs.CashJournalModule.CashJournals;




public class CashJournalUserGroupDTO
{
    #region Scalar Properties

    public Guid CashJournalId { get; set; }

    public Guid UserGroupId { get; set; }

    #endregion
}
