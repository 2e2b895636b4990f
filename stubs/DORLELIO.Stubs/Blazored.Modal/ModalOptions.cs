// Stand-in for Blazored.Modal's ModalOptions, ModalPosition and ModalSize (not served by any
// registry here): how a shown modal is placed and sized and whether a click on the background
// cancels it. Unset values fall back to middle position, medium size and background cancel on.
namespace Blazored.Modal;

public class ModalOptions
{
    public ModalPosition? Position { get; set; }

    public ModalSize? Size { get; set; }

    public bool? DisableBackgroundCancel { get; set; }
}

public enum ModalPosition
{
    Middle,
    BottomRight,
}

public enum ModalSize
{
    Medium,
    Large,
}
