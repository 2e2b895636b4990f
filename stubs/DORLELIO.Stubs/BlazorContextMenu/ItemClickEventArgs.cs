// Stand-in for BlazorContextMenu's ItemClickEventArgs (not served by any registry here): what an
// Item's OnClick receives. The callers read nothing from it.
namespace BlazorContextMenu;

public class ItemClickEventArgs : EventArgs
{
}
