// Stand-in for Galbelix.Blazor.Notifications of the maker's Blazor UI library (not held by the project), which
// 001's _Imports.cs imports globally although nothing in the project calls into it yet: a notification service
// that keeps the notifications shown to the user and raises NotificationsChanged when one is added or closed.
// (The names differ from AntDesign's NotificationService/NotificationType, which files of the project use beside
// this globally imported namespace.)
namespace Galbelix.Blazor.Notifications;

public enum STNotificationLevel
{
    Info,
    Success,
    Warning,
    Error
}

public class STNotification
{
    public Guid Id { get; } = Guid.NewGuid();

    public string Title { get; init; }

    public string Message { get; init; }

    public STNotificationLevel Level { get; init; }

    public DateTime CreatedAt { get; } = DateTime.Now;
}

public class STNotificationService
{
    private readonly List<STNotification> notifications = new();
    private readonly object sync = new();

    /// <summary>Raised after a notification was added or closed.</summary>
    public event Action NotificationsChanged;

    /// <summary>The open notifications, oldest first.</summary>
    public IReadOnlyList<STNotification> Notifications
    {
        get
        {
            lock (sync)
                return notifications.ToList();
        }
    }

    public STNotification Notify(string title, string message, STNotificationLevel level = STNotificationLevel.Info)
    {
        var notification = new STNotification { Title = title, Message = message, Level = level };
        lock (sync)
            notifications.Add(notification);
        NotificationsChanged?.Invoke();
        return notification;
    }

    public void Close(Guid id)
    {
        bool removed;
        lock (sync)
            removed = notifications.RemoveAll(x => x.Id == id) > 0;
        if (removed)
            NotificationsChanged?.Invoke();
    }
}
