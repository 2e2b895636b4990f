/*
 * Single code 8001, for a status transition that is not defined.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.ErrorCodes.MessageModule
{
    public enum CoreModuleErrors
    {
        [Description("Der Statuswechsel ist nicht definiert.")]
        ThisStateTransitionIsNotDefinied=8001
    }
}
