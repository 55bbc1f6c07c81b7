// Stand-in for Plugin.FirebasePushNotifications.Model.Queues.PersistentQueueFactory (package not
// served here). On a phone its queues outlive the app's process; here notifications reach the app
// only from a host or test in the same process, so its queues live as long as that process.
using System.Collections.Generic;

namespace Plugin.FirebasePushNotifications.Model.Queues;

public class PersistentQueueFactory : IQueueFactory
{
    public IQueue<T> Create<T>(string key) => new Queue<T>();

    class Queue<T> : IQueue<T>
    {
        readonly System.Collections.Generic.Queue<T> items = new();

        public int Count
        {
            get { lock (items) return items.Count; }
        }

        public void Enqueue(T item)
        {
            lock (items) items.Enqueue(item);
        }

        public bool TryDequeue(out T item)
        {
            lock (items) return items.TryDequeue(out item!);
        }
    }
}
