/*
 * Status of a DATEV file export; the members have the implicit values 0, 1 and 2.
 */
namespace DORLELIO.WebAPI.DATEVModule.Shared.Enums;
public enum DatevFileExportStatusEnum
{
    NotTransmitted,
    TransmittedWithErrors,
    Transmitted,
}
