// Stand-in for the notification queue of Plugin.FirebasePushNotifications (package not served
// here): holds notifications that arrive while nothing listens for them.
namespace Plugin.FirebasePushNotifications.Model.Queues;

public interface IQueue<T>
{
    int Count { get; }

    void Enqueue(T item);

    bool TryDequeue(out T item);
}
