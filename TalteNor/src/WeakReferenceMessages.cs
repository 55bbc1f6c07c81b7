/*
 * Declares the message types passed through the CommunityToolkit.Mvvm messenger. Each one is a
 * ValueChangedMessage that wraps a single value, which recipients read back through its Value
 * property. Recipients register by message type, so each class acts as its own channel even when
 * several carry the same payload type, such as the many bool messages. None of the classes adds
 * fields, checks or behaviour beyond the base constructor.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;
using TalteNor.Model;
using SolleVia.Mobile.Data.Model;

namespace TalteNor {

	public class PopoutMenuMessage : ValueChangedMessage<PopoutMenuOption> {
		public PopoutMenuMessage(PopoutMenuOption value) : base(value) {
		}
	}

	/// <summary>
	/// The payload is a string-keyed dictionary of objects. Its keys and value types are agreed
	/// between sender and recipient and are not checked here.
	/// </summary>
	public class NotificationMessage : ValueChangedMessage<IDictionary<string, object>> {
		public NotificationMessage(IDictionary<string, object> value) : base(value) {
		}
	}

	public class LoyaltyOfferRedeemedMessage : ValueChangedMessage<ReddemOfferResult> {
		public LoyaltyOfferRedeemedMessage(ReddemOfferResult value) : base(value) {
		}
	}

	public class WafTokenMessage : ValueChangedMessage<string> {
		public WafTokenMessage(string value) : base(value) {
		}
	}

	public class DebugMessage : ValueChangedMessage<string> {
		public DebugMessage(string value) : base(value) {
		}
	}

	public class AppStartedFirstTimeMessage : ValueChangedMessage<bool> {
		public AppStartedFirstTimeMessage(bool value) : base(value) {
		}
	}

	public class GarbageCollectionMessage : ValueChangedMessage<bool> {
		public GarbageCollectionMessage(bool value) : base(value) {
		}
	}

	public class FavAddedMessage : ValueChangedMessage<string> {
		public FavAddedMessage(string value) : base(value) {
		}
	}

	public class ItemAddToCheckMessage : ValueChangedMessage<OpenOrderItem> {
		public ItemAddToCheckMessage(OpenOrderItem value) : base(value) {
		}
	}

	public class LoginChangedMessage : ValueChangedMessage<bool> {
		public LoginChangedMessage(bool value) : base(value) {
		}
	}

	public class LoginLoyaltyChangedMessage : ValueChangedMessage<bool> {
		public LoginLoyaltyChangedMessage(bool value) : base(value) {
		}
	}

	public class AppResumed : ValueChangedMessage<bool> {
		public AppResumed(bool value) : base(value) {
		}
	}

	/// <summary>
	/// RestartRadiusMonitor, StopRadiusMonitor and StartRadiusMonitor share the bool payload but
	/// are separate types, so a recipient registered for one does not receive the others.
	/// </summary>
	public class RestartRadiusMonitor : ValueChangedMessage<bool> {
		public RestartRadiusMonitor(bool value) : base(value) {
		}
	}

	public class StopRadiusMonitor : ValueChangedMessage<bool> {
		public StopRadiusMonitor(bool value) : base(value) {
		}
	}

	public class StartRadiusMonitor : ValueChangedMessage<bool> {
		public StartRadiusMonitor(bool value) : base(value) {
		}
	}

	public class AppBooted : ValueChangedMessage<bool> {
		public AppBooted(bool value) : base(value) {
		}
	}

	public class OrderTypeChanged : ValueChangedMessage<int> {
		public OrderTypeChanged(int value) : base(value) {
		}
	}

	public class LocationPermissionsChanged : ValueChangedMessage<bool> {
		public LocationPermissionsChanged(bool value) : base(value) {
		}
	}
}
