// Stand-in for Plugin.FirebasePushNotifications.Model.Queues.IQueueFactory (package not served
// here): makes the queues the push service keeps notifications in until they are listened for.
namespace Plugin.FirebasePushNotifications.Model.Queues;

public interface IQueueFactory
{
    IQueue<T> Create<T>(string key);
}
