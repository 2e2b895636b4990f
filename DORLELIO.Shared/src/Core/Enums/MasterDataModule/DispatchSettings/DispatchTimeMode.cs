/*
 * Whether no time anchor, check-in or check-out is selected.
 */
namespace DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings;

public enum DispatchTimeMode
{
    NoSelection,
    SelectionCheckIn,
    SelectionCheckOut
}
