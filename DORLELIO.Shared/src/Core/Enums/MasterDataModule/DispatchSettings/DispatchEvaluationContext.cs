/*
 * A dispatch is evaluated once per reference (0) or once per reference group (10).
 */
namespace DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings;
public enum DispatchEvaluationContext
{
    OncePerReference = 0,
    OncePerReferenceGroup = 10
}
