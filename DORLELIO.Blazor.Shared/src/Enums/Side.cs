/*
 * A two-value choice between the left and the right side.
 */
namespace DORLELIO.Blazor.Shared.Enums
{
    public enum Side
    {
        Left,
        Right
    }
}
