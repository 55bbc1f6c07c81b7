/*
 * A MAUI grid control shows one package entry, which can be an item, a product group or a back
 * button, and lets the user change an item's quantity by tapping add or subtract or by typing a
 * number. Assigning PackageObject drives the display: its change callback checks the runtime type
 * and fills PackageType, Description, Image and Item, which the child views read through bindings
 * pointed at the control itself. Tap handlers change Item.Quantity directly, while typed text is
 * parsed, range-checked and reported through OnQuantityChanged with its old and new values.
 * Tapping the control or focusing the entry raises OnSelected with the current PackageObject.
 */
using Microsoft.Maui.Controls;
using TalteNor.Interfaces;
using TalteNor.Model;
using SolleVia.Mobile.Data.Model;
using System;
using System.Linq;

namespace TalteNor.Controls;

public partial class PackageQtyControl : Grid
{
    /// <summary>
    /// Set while the text-changed handler runs, so that writing TxtQty.Text from inside it to roll
    /// back rejected input does not re-enter the handler and raise a second change event.
    /// </summary>
    private bool isProcessingTextChanged = false;
    public PackageQtyControl()
    {
        InitializeComponent();
        // Each named child binds to the control itself, so its XAML bindings resolve against
        // Description, Image, Item and the other properties declared here.
        this.LblItem.BindingContext = this;
        this.ImgItem.BindingContext = this;
        this.GridQty.BindingContext = this;
        this.TxtAdd.BindingContext = this;
        this.PnlAdd.BindingContext = this;
        this.PnlRemove.BindingContext = this;
        this.TxtQty.BindingContext = this;
        this.TxtQty.Keyboard = Keyboard.Numeric;
    }

    /// <summary>
    /// Raised only from TxtQty_OnTextChanged, after typed text parses to a whole number different
    /// from the previous one and not above 9999.
    /// </summary>
    public event System.EventHandler<PackageQtyChangedEvent> OnQuantityChanged;
    public event System.EventHandler<object>                 OnSelected;

    public static readonly BindableProperty DescriptionProperty =
        BindableProperty.Create(nameof(Description) , typeof(string) , typeof(PackageQtyControl) , "" , BindingMode.OneWay);

    public static readonly BindableProperty IsShowAnimationProperty =
        BindableProperty.Create(nameof(IsShowAnimation) , typeof(bool) , typeof(PackageQtyControl) , false , BindingMode.OneWay);

    public static readonly BindableProperty IsMultipleQtyProperty =
        BindableProperty.Create(nameof(IsMultipleQty) , typeof(bool) , typeof(PackageQtyControl) , false , BindingMode.OneWay);

    public static readonly BindableProperty PackageTypeProperty =
        BindableProperty.Create(nameof(PackageType) , typeof(PackageType) , typeof(PackageQtyControl) , PackageType.UnKnown , BindingMode.OneWay);

    /// <summary>
    /// This is the only property with a change callback, so assigning it is what populates the
    /// other display properties.
    /// </summary>
    public static readonly BindableProperty PackageObjectProperty =
        BindableProperty.Create(nameof(PackageObject) , typeof(object) , typeof(PackageQtyControl) , null , BindingMode.OneWay ,
            propertyChanged: PackageObjectPropertyChanged);

    public static readonly BindableProperty ImageProperty =
        BindableProperty.Create(nameof(Image) , typeof(string) , typeof(PackageQtyControl) , null , BindingMode.OneWay);

    public static readonly BindableProperty ItemProperty =
        BindableProperty.Create(nameof(Item) , typeof(OnlinePackageItem) , typeof(PackageQtyControl) , null , BindingMode.OneWay);

    public string Description
    {
        get => (string)GetValue(DescriptionProperty);
        set => SetValue(DescriptionProperty, value);
    }

    public bool IsShowAnimation
    {
        get => (bool)GetValue(IsShowAnimationProperty);
        set => SetValue(IsShowAnimationProperty, value);
    }


    public bool IsMultipleQty
    {
        get => (bool)GetValue(IsMultipleQtyProperty);
        set => SetValue(IsMultipleQtyProperty, value);
    }

    public PackageType PackageType
    {
        get => (PackageType)GetValue(PackageTypeProperty);
        set => SetValue(PackageTypeProperty, value);
    }

    /// <summary>
    /// Chooses by the runtime type of the new value. An OnlinePackageItem sets PackageItem, its
    /// sales description, its image name and Item. A PackageProductGroup takes its image from the
    /// item with the lowest nlOrder: with orders 3, 1 and 2, the image of order 1 is used. Its
    /// description and image are set only when the group has items. A back button gets the fixed
    /// label "GO BACK". Any exception is swallowed.
    /// </summary>
    private static void PackageObjectPropertyChanged(BindableObject bindable , object oldValue , object newValue)
    {
        try
        {
            var packageQtyControl = bindable as PackageQtyControl;
            if (packageQtyControl != null)
            {
                if (newValue == null)
                {
                    // Only Item is cleared on null, so Description, Image and PackageType keep
                    // their previous values.
                    packageQtyControl.Item = null;


                    return;
                }

                if (newValue is OnlinePackageItem packageItem)
                {
                    // OnlinePackageItem containing description
                    packageQtyControl.PackageType = PackageType.PackageItem;
                    packageQtyControl.Description = packageItem.tSalesDescription;
                    packageQtyControl.Item = packageItem;
                    packageQtyControl.Image = packageItem.tImageName;
            }


            if (newValue is PackageProductGroup packageGroup)
            {
                packageQtyControl.PackageType = PackageType.PackageGroup;
                if (packageGroup.Items != null && packageGroup.Items.Any())
                {
                    packageQtyControl.Image       = packageGroup.Items.OrderBy(q => q.nlOrder).FirstOrDefault().tImageName;
                    packageQtyControl.Description = packageGroup.GroupDescription;
                    packageQtyControl.IsMultipleQty = false;
                }
            }

            if (newValue is PackageGroupBackButton packageGroupBackButton)
            {
                packageQtyControl.PackageType = PackageType.PackageGroup;
                packageQtyControl.Description = "GO BACK";
                packageQtyControl.IsMultipleQty = false;
            }

        }


        }
        catch (Exception)
        {
        }


    }

    public object PackageObject
    {
        get => (object)GetValue(PackageObjectProperty);
        set => SetValue(PackageObjectProperty,value);
    }

    public string Image
    {
        get => (string)GetValue(ImageProperty);
        set => SetValue(ImageProperty, value);
    }

    public OnlinePackageItem Item
    {
        get => (OnlinePackageItem)GetValue(ItemProperty);
        set => SetValue(ItemProperty, value);
    }


    #region "CRUD"

    async void Subtract_OnTapped(object sender , TappedEventArgs e)
    {
        try
        {
            if (Item == null) return;


            // Quantity stops at zero. A tap at 0 leaves it unchanged but still runs the text
            // selection below.
            if (Item.Quantity > 0)
            {
                Item.Quantity--;
            }


            // The device helper is resolved from the service provider on every tap, and its
            // SelectAllTextEntry routine runs on TxtQty.
            var deviceHelper = ServiceProvider.GetService<IDeviceHelper>();
            await deviceHelper?.SelectAllTextEntry(TxtQty , false);

        }
        catch (Exception)
        {
        }
    }

    async void Add_OnTapped(object sender , TappedEventArgs e)
    {
        try
        {
            if (Item == null) return;

            // There is no upper bound here, unlike the 9999 limit applied to typed input.
            Item.Quantity++;

            
            var deviceHelper = ServiceProvider.GetService<IDeviceHelper>();
            await deviceHelper?.SelectAllTextEntry(TxtQty , false);

        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Parses old and new text as integers and raises OnQuantityChanged only for a real change. Old
    /// "" and new "5" give 0 to 5 and raise the event. Old "12" and new "12345" exceed 9999, so the
    /// text is reset to "12" and no event is raised. Empty or non-numeric new text makes int.Parse
    /// throw, and the handler returns silently.
    /// </summary>
    private void TxtQty_OnTextChanged(object sender , TextChangedEventArgs e)
    {
        try
        {
            if (isProcessingTextChanged) return;
            isProcessingTextChanged = true;

            int newVal = 0, oldVal = 0;
            try
            {
                if (e.NewTextValue.ToString().Contains(".")
                )
                {
                    // Text containing a dot is reverted to the old text. That write fires this
                    // handler again, but the flag makes the nested call return at once.
                    TxtQty.Text = e.OldTextValue;
                    return;
                }

                newVal = int.Parse(e.NewTextValue);
                if (string.IsNullOrEmpty(e.OldTextValue))
                {
                    oldVal = 0;
                }
                else
                {
                    oldVal = int.Parse(e.OldTextValue);
                }

                if (newVal > 9999)
                {
                    TxtQty.Text = oldVal.ToString();
                    return;
                }
            }
            catch
            {
                return;
            }


            // For example, "05" replacing "5" parses to the same value, so no event is raised.
            if (newVal == oldVal) return;

            OnQuantityChanged?.Invoke(this , new PackageQtyChangedEvent
            {
                Item = Item ,
                NewValue = newVal ,
                OldValue = oldVal
            });
        }
        catch (Exception)
        {
            return;
        }
        finally
        {
            // The finally block clears the flag on every exit path, including the early returns
            // above, so the next edit is handled.
            if (isProcessingTextChanged)
                isProcessingTextChanged = false;
        }
    }

    private void TapGestureRecognizer_OnTapped(object sender , TappedEventArgs e)
    {
    }

    #endregion

    private void TxtQty_OnUnfocused(object sender , FocusEventArgs e)
    {
        try
        {
            // An empty entry becomes "0" when focus leaves it. If the old text was empty, both
            // values parse to 0 and no change event follows.
            if (string.IsNullOrEmpty(TxtQty.Text))
                TxtQty.Text = "0";
        }
        catch
        {
        }
    }

    private void TapGestureRecognizer_Tapped(object sender , TappedEventArgs e)
    {
    }

    private void TapGestureRecognizer_Tapped_1(object sender , TappedEventArgs e)
    {
        // Focuses the entry and raises OnSelected inside a main-thread callback queued through the
        // dispatcher.
        Dispatcher.Dispatch(() =>
            MainThread.BeginInvokeOnMainThread(() =>
            {
                this.TxtQty?.Focus();

                OnSelected?.Invoke(this , PackageObject);
            }));
    }
    private async void TxtQty_Focused(object sender, FocusEventArgs e)
    {
            var deviceHelper = ServiceProvider.GetService<IDeviceHelper>();
            await deviceHelper?.SelectAllTextEntry(this.TxtQty, false);

            // The event passes PackageObject rather than Item, so listeners also receive groups
            // and back buttons. It fires only after the select-all request has been awaited.
            OnSelected?.Invoke(this, PackageObject);

    }
}
