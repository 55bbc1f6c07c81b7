/*
 * Builds the receipt screen for a just-placed order and clears that order afterwards.
 * SetupViewModel redeems any reward, then loads the receipt texts by outlet, order number and
 * trading date. If the shared OrderViewModel still holds the order, it fills the pickup, delivery,
 * store and summary sections from it before calling ResetOrder. FinishCmd resets the order again
 * and returns to the home page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using TalteNor.Interfaces;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.ViewModel;

public class ReceiptViewModel : MobileViewModelBase
{
    /// <summary>
    /// Values of nlMobileOrderType that decide which sections the receipt shows.
    /// </summary>
    private const int PickupOrderType = 0;
    private const int RadiusOrderType = 2;
    private const int DeliveryOrderType = 4;
    private const int BootControlOrderType = 5;

    public ReceiptViewModel()
    {
        // Disabled while Finish runs, since Finish sets IsBusy.
        this.FinishCmd = new AsyncRelayCommand(Finish, (() => !this.IsBusy));
    }

    #region Properties
    #region Commands
    
    public AsyncRelayCommand FinishCmd { get; set; }
    
    #endregion
    
    public ClosedOrder CurrentOrder
    {
       get { return this._currentOrder; }
       set { this.SetProperty(ref this._currentOrder, value); }
    }

    private ClosedOrder _currentOrder;

    public bool ShowPickupSection
    {
       get { return this._showPickupSection; }
       set { this.SetProperty(ref this._showPickupSection, value); }
    }

    private bool _showPickupSection;
    
    public bool ShowRadiusSection
    {
       get { return this._showRadiusSection; }
       set { this.SetProperty(ref this._showRadiusSection, value); }
    }

    private bool _showRadiusSection;

    public string OrderSummary
    {
       get { return this._orderSummary; }
       set { this.SetProperty(ref this._orderSummary, value); }
    }

    private string _orderSummary;
    
    public string PaymentSummary
    {
       get { return this._paymentSummary; }
       set { this.SetProperty(ref this._paymentSummary, value); }
    }

    private string _paymentSummary;
    
    public string StoreInfomation
    {
       get { return this._storeInfomation; }
       set { this.SetProperty(ref this._storeInfomation, value); }
    }

    private string _storeInfomation;
    
    public string PickupInformation
    {
       get { return this._pickupInformation; }
       set { this.SetProperty(ref this._pickupInformation, value); }
    }

    private string _pickupInformation;

    public string ReceiptText
    {
       get { return this._receiptText; }
       set { this.SetProperty(ref this._receiptText, value); }
    }

    private string _receiptText;

    public int MobileOrderType
    {
        get { return this._mobileOrderType; }
        set { this.SetProperty(ref this._mobileOrderType, value); }
    }
    
    private int _mobileOrderType;

    public WebDeliveries DeliveryQuote
    {
       get { return this._deliveryQuote; }
       set { this.SetProperty(ref this._deliveryQuote, value); }
    }

    private WebDeliveries _deliveryQuote;
    
    #endregion Properties
    
    #region Functions

    /// <summary>
    /// Clears the shared order and navigates to the home page, keeping IsBusy set in the meantime.
    /// </summary>
    public async Task Finish()
    {
        this.IsBusy = true;
        ServiceProvider.GetService<OrderViewModel>().ResetOrder();
        await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.HomePage);
        this.IsBusy = false;
    }

    /// <summary>
    /// Returns false after showing a dialog if the receipt or delivery details fail to load; a
    /// failed reward redemption is shown but does not stop setup.
    /// </summary>
    public async Task<bool> SetupViewModel(int outletCode, int orderNumber, DateTime tradingDate)
    {
        try
        {
            OrderViewModel orderVm = ServiceProvider.GetService<OrderViewModel>();
            CheckoutViewModel checkoutVm = ServiceProvider.GetService<CheckoutViewModel>();
            DeliveryConfig del = ServiceProvider.GetService<DeliveryConfig>();

            // The inner catch keeps a redemption failure from skipping the receipt load.
            try
            {
                var rewardRedeemResult = await ServiceProvider.GetService<SolleVia.Mobile.Data.IDataSource>().RedeemReward(outletCode, orderNumber, tradingDate);
                
                if(rewardRedeemResult.HasError)
                    throw rewardRedeemResult.Error;
            }
            catch (Exception ex)
            {
               await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex,false);
            }
            
            var result = await ServiceProvider.GetService<SolleVia.Mobile.Data.IDataSource>().GetReceipt(outletCode, orderNumber, tradingDate);
            
            if(result.HasError)
                throw result.Error;

            // Only the first receipt record is used.
            var receiptInfo = result.Results.FirstOrDefault();

            this.ReceiptText = receiptInfo.ReceiptText;

            this.PaymentSummary = receiptInfo.PaymentText;

            // Sections taken from the order are filled only while the OrderViewModel still holds
            // it; otherwise only the receipt and payment texts are set.
            if (orderVm != null && orderVm.CurrentOrder != null)
            {
                this.MobileOrderType = orderVm.CurrentOrder.nlMobileOrderType;
                this.ShowPickupSection = this.MobileOrderType == PickupOrderType;
                this.ShowRadiusSection = (this.MobileOrderType == RadiusOrderType);
                
                // Types 4 and 5 also show the pickup section and fetch the delivery quote, e.g.
                // type 4 gives ShowPickupSection true and ShowRadiusSection false.
                if (this.MobileOrderType == DeliveryOrderType || this.MobileOrderType == BootControlOrderType)
                {
                    this.ShowPickupSection = true;
                    var deliveriesResult = await ServiceProvider.GetService<SolleVia.Mobile.Data.IDataSource>().Deliveries(orderVm.CurrentOrder);
                    
                    if(deliveriesResult.HasError)
                        throw deliveriesResult.Error;

                    this.DeliveryQuote = deliveriesResult.Result;
                }

                this.StoreInfomation = string.Format("Address: {0}", (object)orderVm.CurrentStore.FullAddress);

                // The pickup location is added only for types below 4, such as 0 and 2.
                if (checkoutVm != null && this.MobileOrderType < DeliveryOrderType)
                {
                    this.StoreInfomation += string.Format("\nPickup Location: {0}", (object)checkoutVm.SelectedSalesArea);
                }

                // Items listed in DeliveryConfig.ExcludedItems are left out of the summary; with
                // no config, nothing is excluded.
                List<int> excludedItems = new List<int>();

                if (del != null)
                {
                    excludedItems = del.ExcludedItems;
                }

                // Only top-level items, with parent number 0, are listed; a null sales item is
                // compared as 0.
                this.OrderSummary = Common.GetOrderDescription(orderVm.CurrentOrder.OpenOrderItems.Where(q => q.nlParentOrderItemNumber == 0 && !excludedItems.Contains(q.nlSalesItem ?? 0)));

                if (orderVm.CurrentOrder.dPickupDateTime != null)
                {
                    // The pickup time is shifted by the order's nlUtcOffset and shown as weekday,
                    // month and day, then a 12-hour time with AM/PM.
                    PickupInformation = string.Format("Date: {0:dddd, MMMM dd}\nTime: {0:hh:mm tt}", Common.GetLocalDateTime(orderVm.CurrentOrder.dPickupDateTime.Value,
                        orderVm.CurrentOrder.nlUtcOffset));
                }

                // Reset comes last, after every read of CurrentOrder above.
                orderVm.ResetOrder();
            }

            return true;
        }
        catch(Exception ex)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex,false);
            return false;
        }
    }
    
    #endregion Functions
}
