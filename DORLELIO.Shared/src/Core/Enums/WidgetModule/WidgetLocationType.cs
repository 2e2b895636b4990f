/*
 * Where a widget is placed; None (0) is the default value.
 */
namespace DORLELIO.Shared.Core.Enums.WidgetModule
{
    public enum WidgetLocationType
    {
        None = 0,
        
        Dashboard = 1,
        
        Widgetbar = 2
    }
}
