/*
 * Defines message and command objects that carry data between parts of the app: store changes,
 * menu-item commands, app actions, password changes, order package actions and menu options. Only
 * RewardHolder contains logic.
 */
using System;
using Microsoft.Maui.Controls;
using SolleVia.Mobile.Data.Model;
using static TalteNor.Helpers.Enums;

namespace TalteNor.Model
{
    public class ChangeStoreCmd
    {
        public StoreLocation Store { get; set; }	// is null if no store change
		public bool PromptToClearCurrentOrder { get; set; } // true will prompt the user to remove any open order
		public bool RemoveCurrentPage { get; set; } // true to remove the current page when navigating to the next
		public Page ChangeToPage { get; set; } // if set, will set the new page to this setting
		/// <summary>
		/// Defaults to 0 when not set.
		/// </summary>
		public int MobileOrderType { get; set; } = 0;
    }

    public class ChangeMenuItemCommand
    {
        public MenuItemCommandType CommandType { get; set; }
        public WebSalesMenuItem MenuItem { get; set; }
        public object Data { get; set; }
        public RewardHolder RewardHolder { get; set; }
    }

    public class TalteNorCommand
    {
        public TalteNorAction Action { get; set; }
        public int Code { get; set; }
        public string ExtraInformation { get; set; }
    }

    public class ChangePasswordInformation
    {
        public TalteNorUser User { get; set; }
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
    }

    public class NavigationOptionArgs : EventArgs
    {
        public NavigationOption NavigationOption { get; set; }
    }

    /// <summary>
    /// Reward and Offer are independent, so both IsReward and IsOffer can be true at once, or both
    /// false.
    /// </summary>
    public class RewardHolder
    {
        public OnlineWebReward Reward { get; set; }
        public ValralioOffer Offer { get; set; }

        public bool IsReward
        {
            get { return Reward != null; }
        }

        public bool IsOffer
        {
            get { return Offer != null; }
        }

        /// <summary>
        /// Only Offer is read. For example, Id 42, InstanceID "42" and PointValue 100 give
        /// "Type:Offer;Id:42;InstanceId:42;PointValue:100". With no offer the result is "", even
        /// when a Reward is set.
        /// </summary>
        public string GetOfferExtraData()
        {
            if (Offer != null)
            {
                return $"Type:Offer;Id:{Offer.Id};InstanceId:{Offer.InstanceID};PointValue:{Offer.PointValue}";
            }

            return "";
        }



    }

    public class PackageGroupBackButton
    {
        public int Order { get; set; }
    }
    public class OrderPackageMessage
    {
        public PackageActionType ActionType { get; set; }
        public OpenOrderItem PackageItem { get; set; }
        public OpenOrderItem ItemToUpSell { get; set; }
        public OnlineUpSellItem UpSellItem { get; set; }
        public int AssociatedGroup { get; set; }
        public int Quantity { get; set; }
    }

    public class MobileErrorEventArgs : EventArgs
    {
        public Exception Error { get; set; }
    }

    public class MenuOption
    {
        public string Description { get; set; }
        public bool IsEnabled { get; set; } 
    }

    public class UserMenuOption 
    {
        public string Description { get; set; }
        public bool ShowImage { get; set; }
    }
}
