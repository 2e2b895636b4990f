// Stand-in for BlazorContextMenu's IBlazorContextMenuService (not served by any registry here):
// opens and closes a ContextMenu by its Id.
namespace BlazorContextMenu;

public interface IBlazorContextMenuService
{
    /// <summary>Opens the menu with this Id at the given client coordinates (pixels).</summary>
    Task ShowMenu(string id, int x, int y);

    Task HideMenu(string id);
}
