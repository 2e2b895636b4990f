// Stand-in for BlazorContextMenu's context menu service (not served by any registry here): knows the
// ContextMenu components that are on the page by Id and opens or closes them. Register it as
// IBlazorContextMenuService (scoped) in the host. An Id with no menu on the page does nothing.
namespace BlazorContextMenu;

public class BlazorContextMenuService : IBlazorContextMenuService
{
    private readonly Dictionary<string, ContextMenu> menus = new();

    internal void Register(ContextMenu menu)
    {
        lock (menus)
        {
            menus[menu.Id] = menu;
        }
    }

    internal void Unregister(ContextMenu menu)
    {
        lock (menus)
        {
            if (menus.TryGetValue(menu.Id, out var registered) && ReferenceEquals(registered, menu))
            {
                menus.Remove(menu.Id);
            }
        }
    }

    public Task ShowMenu(string id, int x, int y)
    {
        return Find(id)?.ShowAsync(x, y) ?? Task.CompletedTask;
    }

    public Task HideMenu(string id)
    {
        return Find(id)?.HideAsync() ?? Task.CompletedTask;
    }

    private ContextMenu Find(string id)
    {
        lock (menus)
        {
            return id != null && menus.TryGetValue(id, out var menu) ? menu : null;
        }
    }
}
