/*
 * Typed publish and subscribe wrappers over the MvvmLight default Messenger. Each nested class
 * pairs a Send and a Register that use one MessageTypes value as the token, so a message reaches
 * only recipients registered with the same token and payload type. The wrappers offer no
 * unregistering, so that has to go through Messenger.Default directly.
 */
using System;
using GalaSoft.MvvmLight.Messaging;
using SolleVia.Mobile.Data.Model;

namespace TalteNor
{
    /// <summary>
    /// Adds nothing to PayEventArgs; only its type tells it apart.
    /// </summary>
    public class ApplePayEventArgs : PayEventArgs
    {
        public ApplePayEventArgs()
        {
        }
    }

    public class Messaging
    {
        /// <summary>
        /// Private tokens that keep the channels separate. Two wrappers sharing a payload type,
        /// such as bool, still never see each other's messages because their tokens differ. Adding
        /// a channel means adding a value here and a matching wrapper class.
        /// </summary>
        private enum MessageTypes
        {
            OrderPackage,
            PackageItemDeleted,
            RefreshOrder,
            OutletChanged,
            OrderItemAdded,
            LoginChanged,
            GarbageCollection,
            FavAddedMessage,
            OrderTypeChanged,
            AppResumed,
            AppStartedFirstTime,
            DebugInformation,
            LocationPermissionsChanged,
            AppBooted,
            RestartRadiusMonitor,
            StopRadiusMonitor,
            StartRadiusMonitor,
            NotificationTokenChanged
        }

        public static class DebugMessage
        {
            public static void Send(string message)
            {
                // A recipient registered for this token receives every debug log line, including
                // those from DorverenDebug.
                Messenger.Default.Send(message, MessageTypes.DebugInformation);
            }

            /// <summary>
            /// The action runs for each debug line sent after registration; earlier lines are not
            /// replayed.
            /// </summary>
            public static void Register(object recipient, Action<string> action)
            {
                Messenger.Default.Register(recipient, MessageTypes.DebugInformation, action);
            }
        }

        /// <summary>
        /// Carries the new notification token as a string.
        /// </summary>
        public static class NotificationTokenMessage
        {
            public static void Send(string message)
            {
                Messenger.Default.Send(message, MessageTypes.NotificationTokenChanged);
            }

            public static void Register(object recipient, Action<string> action)
            {
                Messenger.Default.Register(recipient, MessageTypes.NotificationTokenChanged, action);
            }
        }

        public static class AppStartedFirstTime
        {
            public static void Send(bool message)
            {
                Messenger.Default.Send(message, MessageTypes.AppStartedFirstTime);
            }

            public static void Register(object recipient, Action<bool> action)
            {
                Messenger.Default.Register(recipient, MessageTypes.AppStartedFirstTime, action);
            }
        }

        /// <summary>
        /// Sends only a bool over its own token; what a recipient does with it is up to that
        /// recipient.
        /// </summary>
        public static class GarbageCollectionMessage
        {
            public static void Send(bool message)
            {
                Messenger.Default.Send(message, MessageTypes.GarbageCollection);
            }

            public static void Register(object recipient, Action<bool> action)
            {
                Messenger.Default.Register(recipient, MessageTypes.GarbageCollection, action);
            }
        }

        public static class FavAddedMessage
        {
            public static void Send(string message)
            {
                Messenger.Default.Send(message, MessageTypes.FavAddedMessage);
            }

            public static void Register(object recipient, Action<string> action)
            {
                Messenger.Default.Register(recipient, MessageTypes.FavAddedMessage, action);
            }
        }

        /// <summary>
        /// The payload is the OpenOrderItem itself, so recipients get the same object reference the
        /// sender passed.
        /// </summary>
        public static class ItemAddToCheckMessage
        {
            public static void Send(OpenOrderItem message)
            {
                Messenger.Default.Send(message, MessageTypes.OrderItemAdded);
            }

            public static void Register(object recipient, Action<OpenOrderItem> action)
            {
                Messenger.Default.Register(recipient, MessageTypes.OrderItemAdded, action);
            }
        }

        public static class LoginChangedMessage
        {
            public static void Send(bool message)
            {
                Messenger.Default.Send(message, MessageTypes.LoginChanged);
            }

            public static void Register(object recipient, Action<bool> action)
            {
                Messenger.Default.Register(recipient, MessageTypes.LoginChanged, action);
            }
        }

        public static class AppResumed
        {
            public static void Send(bool isResumed)
            {
                Messenger.Default.Send(isResumed, MessageTypes.AppResumed);
            }

            public static void Register(object recipient, Action<bool> action)
            {
                Messenger.Default.Register(recipient, MessageTypes.AppResumed, action);
            }
        }

        /// <summary>
        /// Restart, stop and start each use their own token, so a recipient must register for each
        /// one it handles.
        /// </summary>
        public static class RestartRadiusMonitor
        {
            public static void Send(bool isResumed)
            {
                Messenger.Default.Send(isResumed, MessageTypes.RestartRadiusMonitor);
            }

            public static void Register(object recipient, Action<bool> action)
            {
                Messenger.Default.Register(recipient, MessageTypes.RestartRadiusMonitor, action);
            }
        }

        public static class StopRadiusMonitor
        {
            public static void Send(bool isResumed)
            {
                Messenger.Default.Send(isResumed, MessageTypes.StopRadiusMonitor);
            }

            public static void Register(object recipient, Action<bool> action)
            {
                Messenger.Default.Register(recipient, MessageTypes.StopRadiusMonitor, action);
            }
        }

        public static class StartRadiusMonitor
        {
            public static void Send(bool isResumed)
            {
                Messenger.Default.Send(isResumed, MessageTypes.StartRadiusMonitor);
            }

            public static void Register(object recipient, Action<bool> action)
            {
                Messenger.Default.Register(recipient, MessageTypes.StartRadiusMonitor, action);
            }
        }
        public static class AppBooted
        {
            public static void Send(bool isResumed)
            {
                Messenger.Default.Send(isResumed, MessageTypes.AppBooted);
            }
            public static void Register(object recipient, Action<bool> action)
            {
                Messenger.Default.Register(recipient, MessageTypes.AppBooted, action);
            }
        }

        public static class OrderTypeChanged
        {
            /// <summary>
            /// The order type travels as a plain int.
            /// </summary>
            public static void Send(int orderType)
            {
                Messenger.Default.Send(orderType, MessageTypes.OrderTypeChanged);
            }

            public static void Register(object recipient, Action<int> action)
            {
                Messenger.Default.Register(recipient, MessageTypes.OrderTypeChanged, action);
            }
        }

        public static class LocationPermissionsChanged
        {
            public static void Send(bool message)
            {
                Messenger.Default.Send(message, MessageTypes.LocationPermissionsChanged);
            }

            public static void Register(object recipient, Action<bool> action)
            {
                Messenger.Default.Register(recipient, MessageTypes.LocationPermissionsChanged, action);
            }
        }

        public static class RefreshOrder
        {
            public static void Send(bool message)
            {
                Messenger.Default.Send(message, MessageTypes.RefreshOrder);
            }

            public static void Register(object recipient, Action<bool> action)
            {
                Messenger.Default.Register(recipient, MessageTypes.RefreshOrder, action);
            }
        }

        /// <summary>
        /// Recipients get the StoreLocation object that was sent.
        /// </summary>
        public static class OutletChangedMessage
        {
            public static void Send(StoreLocation message)
            {
                Messenger.Default.Send(message, MessageTypes.OutletChanged);
            }

            public static void Register(object recipient, Action<StoreLocation> action)
            {
                Messenger.Default.Register(recipient, MessageTypes.OutletChanged, action);
            }
        }
    }
}
