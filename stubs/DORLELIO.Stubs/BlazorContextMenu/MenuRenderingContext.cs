// Stand-in for BlazorContextMenu's MenuRenderingContext (not served by any registry here): the value
// a ContextMenu hands to its ChildContent. The callers read nothing from it.
namespace BlazorContextMenu;

public class MenuRenderingContext
{
}
