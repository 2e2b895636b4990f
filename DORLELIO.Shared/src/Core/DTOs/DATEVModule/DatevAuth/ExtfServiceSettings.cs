/*
 * Groups a base address with root, import and job-status address suffixes, all kept as plain
 * settable strings.
 */
namespace DORLELIO.Shared.Core.DTOs.DATEVModule.DatevAuth;

public class ExtfServiceSettings
{
    public string BaseAddress { get; set; }
    public string RootSuffix { get; set; }
    public string ImportAddressSuffix { get; set; }
    public string JobStatusAddressSuffix { get; set; }
}
