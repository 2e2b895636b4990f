namespace DORLELIO.Shared.Core.Enums
{
    /// <summary>
    /// Category of a remote log entry (RemoteLoggerDTO). Its values come from the logging server.
    /// </summary>
    public enum LogCategory
    {
    }
}
