/*
 * A full-screen picker for choosing one string from a list. ShowPopup turns the strings into
 * CustomListItem rows with one row marked. The list and labels bind to Items, Header and Message
 * on the page itself. The OK and Cancel buttons report the outcome through OnDialogResult without
 * closing the page, so the subscriber must handle that. The selection lives in each item's
 * IsSelected flag, which the SelectedItem change callback rewrites so that only the new value
 * stays flagged.
 */
using System.Collections.ObjectModel;
using Microsoft.Maui.Controls;
using TalteNor.Controls;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data;

namespace TalteNor.Views
{
    public partial class ListPage : MyBasePage,IDisposable
    {

        /// <summary>
        /// Raised by both buttons: Cancel sends DialogResult false, and OK sends true with the
        /// chosen text. The hardware back button raises nothing.
        /// </summary>
        public event EventHandler<ListSelectEventArgs>? OnDialogResult;
        public ListPage()
        {
            try
            {
                InitializeComponent();

                NavigationPage.SetHasNavigationBar(this, false);

                // Binding these controls to the page rather than to a view model lets the XAML
                // bind directly to the Items, Header and Message properties below.
                LstItems.BindingContext = this;
                LblHeader.BindingContext = this;
                LblMessage.BindingContext = this;
            }
            catch (Exception ex)
            {
                // Construction failures appear as an error dialog instead of being thrown, so the
                // page can come back partly built.
                ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
            }
        }

        /// <summary>
        /// Example: items ["A","B"] with selectedItem "" marks "A"; with "B" it marks "B"; with "C"
        /// it marks nothing, so OK would report an empty string.
        /// </summary>
        public async void ShowPopup(IEnumerable<string> items, string selectedItem)
        {
            try
            {
                var collection = new ObservableCollection<CustomListItem>();
                foreach (var item in items)
                {
                    collection.Add(new CustomListItem
                    {
                        Description = item,
                        IsSelected = false
                    });
                }

                // An empty or null selection falls back to the first row, if there is one.
                if (string.IsNullOrEmpty(selectedItem))
                {
                    if (collection.Any())
                    {
                        collection.FirstOrDefault().IsSelected = true;
                    }
                }
                else
                {
                    // The match is exact, case-sensitive string equality. If the text appears
                    // twice, only the first copy is marked.
                    var selected = collection.FirstOrDefault(q => q.Description == selectedItem);
                    if (selected != null)
                    {
                        selected.IsSelected = true;
                    }
                }

                // Assigning a new collection raises the bindable property change, so the list
                // rebinds to the new rows.
                Items = collection;
                // OK is disabled only when there is nothing to choose from.
                if(items == null || !items.Any())
                {
                    this.BtnOk.IsEnabled = false;
                }
            }
            catch (Exception ex)
            {
                await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
            }
        }        
        
        public static readonly BindableProperty ItemsProperty = BindableProperty.Create(
            propertyName: nameof(Items),
            returnType: typeof(ObservableCollection<CustomListItem>),
            declaringType: typeof(ListPage), 
            defaultValue: null);

        public ObservableCollection<CustomListItem> Items
        {
            get => (ObservableCollection<CustomListItem>)GetValue(ItemsProperty);
            set => SetValue(ItemsProperty, value);
        }

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(
                propertyName: nameof(SelectedItem),
                returnType: typeof(CustomListItem),
                declaringType: typeof(ListPage),
                defaultValue: null,
                propertyChanged: SelectedItemPropertyChanged);

        public CustomListItem SelectedItem
        {
            get => (CustomListItem)GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        /// <summary>
        /// Keeps the IsSelected flags in line with SelectedItem: every flagged row is cleared, then
        /// the new value is flagged. A null new value leaves nothing selected, and nothing happens
        /// while Items is null.
        /// </summary>
        static void SelectedItemPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue == oldValue)
            {
                return;
            }

            var LOrderPage = bindable as ListPage;
           
            if (LOrderPage!= null && LOrderPage.Items != null)
            {
                var selected = newValue as CustomListItem;
                // Be cool, clear all the selected values
                LOrderPage.Items.Where(q => q.IsSelected).ForEach(q => q.IsSelected = false);
                if (selected != null)
                {
                    // Until we set the isSelected value
                    selected.IsSelected = true;
                }
            }
        }

        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(
            propertyName: nameof(Header),
            returnType: typeof(string),
            declaringType: typeof(ListPage),
            defaultValue: "");

        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        } 

        public static readonly BindableProperty MessageProperty = BindableProperty.Create(
            propertyName: nameof(Message),
            returnType: typeof(string),
            declaringType: typeof(ListPage), 
            defaultValue: "");

        public string Message
        {
            get => (string)GetValue(MessageProperty);
            set => SetValue(MessageProperty, value);
        }

        /// <summary>
        /// Detaches BindingContext and Content so the page drops its references to the visual tree;
        /// any exception is swallowed.
        /// </summary>
        public new void Dispose()
        {
            try
            {      
                BindingContext = null;
                Content = null;
            }
            catch (Exception ex)
            {
               
            }
        }

        /// <summary>
        /// Returning true stops the platform's default back handling, so navigation goes only
        /// through IMobileNavigation, even when that call fails.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            try
            {
                ServiceProvider.GetService<Interfaces.IMobileNavigation>().GoBack();
                return true;
            }
            catch (Exception ex)
            {
                return true; 
            }
        }


        private async void BtnCancel_OnClicked(object? sender, EventArgs e)
        {
            try
            {
                this.OnDialogResult?.Invoke(this, new ListSelectEventArgs()
                {
                    DialogResult = false,
                });
            }
            catch (Exception ex)
            {
                await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
            }
        }

        private async void BtnOk_OnClicked(object? sender, EventArgs e)
        {
            try
            {
                // The first flagged row wins. If no row is flagged, the result is an empty string
                // rather than null.
                var selected = Items.FirstOrDefault(q => q.IsSelected);
                this.OnDialogResult?.Invoke(this, new ListSelectEventArgs()
                {
                    DialogResult = true,
                    SelectedItem = selected?.Description ?? ""
                });
            }
            catch (Exception ex)
            {
                await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex, false);
            }
        }
    }
}
