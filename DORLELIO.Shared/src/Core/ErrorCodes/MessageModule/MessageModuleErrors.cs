/*
 * Messaging error codes 7001 and 7002: no dispatching channel for a message type, and a duplicate
 * message that is not sent.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.ErrorCodes.MessageModule
{
    public enum MessageModuleErrors
    {
        [Description("Es konnte kein Dispatching Channel für diesen Message-Type gefunden werden.")]
        NoDispatchingChannelForThisMediaTypeFound = 7001,
        [Description("Nachricht ist ein Duplikat und wird deswegen nicht verschickt.")]
        MessageIsDuplicate = 7002
    }
}
