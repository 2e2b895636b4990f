/*
 * The row shape shared by both history grids: a timestamp, old and new value text, table, entry
 * label and user name.
 */
using System;

namespace DORLELIO.Blazor.Shared.Modals.AdministrationModule;

public class AuditModalViewModel
{
    #region Properties

    public DateTime DateTime { get; set; }
    public string OldValues { get; set; }
    public string NewValues { get; set; }
    public string TableName { get; set; }
    public string EntryName { get; set; }
    public string UserName { get; set; }

    #endregion
}
