/*
 * Dispatch mode: None, Direct or Queue; None is the default 0.
 */
namespace DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings;
public enum DispatchMode
{
    None,
    Direct,
    Queue
}
