// Stand-in for Plugin.FirebasePushNotifications' push service (package not served here). There is
// no push server here: registering gives the device a token of its own making, and something
// outside the app that plays the device's part (a host program or a test) delivers notifications
// through HandleNotificationReceived / HandleNotificationOpened, or a new token through
// HandleTokenRefresh; the service raises the matching events. A notification that comes while no
// handler listens is kept in the options' queue, when there is one, and handed to the first
// handler that subscribes.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.FirebasePushNotifications.Model.Queues;

namespace Plugin.FirebasePushNotifications;

public class FirebasePushNotificationManager : IFirebasePushNotification
{
    readonly object gate = new();
    readonly List<string> subscribedTopics = new();
    readonly IQueue<FirebasePushNotificationDataEventArgs>? receivedQueue;
    readonly IQueue<FirebasePushNotificationResponseEventArgs>? openedQueue;
    EventHandler<FirebasePushNotificationDataEventArgs>? notificationReceived;
    EventHandler<FirebasePushNotificationResponseEventArgs>? notificationOpened;

    public FirebasePushNotificationManager(FirebasePushNotificationOptions options)
    {
        Options = options ?? throw new ArgumentNullException(nameof(options));
        receivedQueue = options.QueueFactory?.Create<FirebasePushNotificationDataEventArgs>("notificationReceived");
        openedQueue = options.QueueFactory?.Create<FirebasePushNotificationResponseEventArgs>("notificationOpened");
        if (options.AutoInitEnabled)
            Token = NewToken();
    }

    public FirebasePushNotificationOptions Options { get; }

    public string? Token { get; private set; }

    public IReadOnlyList<string> SubscribedTopics
    {
        get { lock (gate) return subscribedTopics.ToArray(); }
    }

    public event EventHandler<FirebasePushNotificationTokenEventArgs>? TokenRefreshed;

    public event EventHandler<FirebasePushNotificationDataEventArgs>? NotificationReceived
    {
        add
        {
            lock (gate) notificationReceived += value;
            Drain(receivedQueue, value);
        }
        remove
        {
            lock (gate) notificationReceived -= value;
        }
    }

    public event EventHandler<FirebasePushNotificationResponseEventArgs>? NotificationOpened
    {
        add
        {
            lock (gate) notificationOpened += value;
            Drain(openedQueue, value);
        }
        remove
        {
            lock (gate) notificationOpened -= value;
        }
    }

    public Task RegisterForPushNotificationsAsync()
    {
        if (Token is null)
            HandleTokenRefresh(NewToken());
        return Task.CompletedTask;
    }

    public void SubscribeTopic(string topic)
    {
        ArgumentException.ThrowIfNullOrEmpty(topic);
        lock (gate)
        {
            if (!subscribedTopics.Contains(topic))
                subscribedTopics.Add(topic);
        }
    }

    public void HandleTokenRefresh(string token)
    {
        ArgumentException.ThrowIfNullOrEmpty(token);
        Token = token;
        TokenRefreshed?.Invoke(this, new FirebasePushNotificationTokenEventArgs(token));
    }

    public void HandleNotificationReceived(IDictionary<string, object> data)
    {
        var args = new FirebasePushNotificationDataEventArgs(Delivered(data));
        EventHandler<FirebasePushNotificationDataEventArgs>? handler;
        lock (gate)
        {
            handler = notificationReceived;
            if (handler is null && receivedQueue is not null)
            {
                receivedQueue.Enqueue(args);
                return;
            }
        }
        handler?.Invoke(this, args);
    }

    public void HandleNotificationOpened(IDictionary<string, object> data)
    {
        var args = new FirebasePushNotificationResponseEventArgs(Delivered(data));
        EventHandler<FirebasePushNotificationResponseEventArgs>? handler;
        lock (gate)
        {
            handler = notificationOpened;
            if (handler is null && openedQueue is not null)
            {
                openedQueue.Enqueue(args);
                return;
            }
        }
        handler?.Invoke(this, args);
    }

    // A push reaches only a device that registered for it.
    IDictionary<string, object> Delivered(IDictionary<string, object> data)
    {
        ArgumentNullException.ThrowIfNull(data);
        if (Token is null)
            throw new InvalidOperationException("The app has not registered for push notifications.");
        return new Dictionary<string, object>(data);
    }

    void Drain<T>(IQueue<T>? queue, EventHandler<T>? handler)
    {
        if (queue is null || handler is null)
            return;
        while (queue.TryDequeue(out var args))
            handler(this, args);
    }

    static string NewToken() => Guid.NewGuid().ToString("N");
}
