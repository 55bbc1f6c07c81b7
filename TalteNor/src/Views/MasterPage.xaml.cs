/*
 * Code-behind for a XAML-compiled page whose Dispose detaches its binding context and content.
 * After that, the page no longer holds its view tree or view model.
 */
using GalaSoft.MvvmLight.Ioc;
using TalteNor.Model;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalteNor.Views
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class MasterPage : MyBasePage, IDisposable
    {
        public MasterPage()
        {
            InitializeComponent();
        }

        public void Dispose()
        {
            // Any exception while detaching is ignored, so Dispose never throws.
            try
            {
                BindingContext = null;
                Content = null;
            }
            catch (Exception)
            {
                //ignore
            }
        }
    }
}
