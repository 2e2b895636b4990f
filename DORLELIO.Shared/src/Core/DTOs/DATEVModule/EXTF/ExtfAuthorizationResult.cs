/*
 * Extends the shared result type with whether the client may upload.
 */
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.Core.DTOs.DATEVModule.EXTF;

public class ExtfAuthorizationResult : DORLELIOResult
{
    public bool ClientCanUpload { get; set; }
}
