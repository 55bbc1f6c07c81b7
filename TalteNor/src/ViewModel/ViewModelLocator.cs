/*
 * Registers the app's view models in the shared SimpleIoc container and exposes them as properties
 * for bindings. Each registration is skipped if the type is already present, so creating the
 * locator more than once does not fail on duplicates. Any exception during registration is
 * swallowed. The getters resolve from the container on every read, which returns the one default
 * instance per type. Every binding and every GetInstance call elsewhere therefore sees the same
 * object.
 */
using GalaSoft.MvvmLight.Ioc;
using System;

namespace TalteNor.ViewModel
{
    public class ViewModelLocator
    {
        public ViewModelLocator()
        {
            try
            {
                // Registration is lazy: each view model is constructed the first time it is
                // resolved, not here.
                if (!SimpleIoc.Default.IsRegistered<SettingsViewModel>())
                    SimpleIoc.Default.Register<SettingsViewModel>();
                if (!SimpleIoc.Default.IsRegistered<OrderViewModel>())
                    SimpleIoc.Default.Register<OrderViewModel>();

                if (!SimpleIoc.Default.IsRegistered<AuthenticationViewModel>())
                    SimpleIoc.Default.Register<AuthenticationViewModel>();
                if (!SimpleIoc.Default.IsRegistered<HomeViewModel>())
                    SimpleIoc.Default.Register<HomeViewModel>();

                if (!SimpleIoc.Default.IsRegistered<LocationViewModel>())
                    SimpleIoc.Default.Register<LocationViewModel>();

                if (!SimpleIoc.Default.IsRegistered<MenuViewModel>())
                    SimpleIoc.Default.Register<MenuViewModel>();

                if (!SimpleIoc.Default.IsRegistered<RegistrationViewModel>())
                    SimpleIoc.Default.Register<RegistrationViewModel>();
                if (!SimpleIoc.Default.IsRegistered<AccountViewModel>())
                    SimpleIoc.Default.Register<AccountViewModel>();
                if (!SimpleIoc.Default.IsRegistered<DeliveryViewModel>())
                    SimpleIoc.Default.Register<DeliveryViewModel>();
            }
            catch (Exception)
            {
            }
        }
        public HomeViewModel HomeViewModel
        {
            get
            {
                // Resolving throws if the type was never registered, for example when registration
                // in the constructor failed and was swallowed.
                return  SimpleIoc.Default.GetInstance<HomeViewModel>();
            }
        }
        public DeliveryViewModel DeliveryViewModel
        {
            get
            {
                return SimpleIoc.Default.GetInstance<DeliveryViewModel>();
            }
        }
        public AccountViewModel AccountViewModel
        {
            get
            {
                return SimpleIoc.Default.GetInstance<AccountViewModel>();
            }
        }
        public RegistrationViewModel RegistrationViewModel
        {
            get
            {
                return SimpleIoc.Default.GetInstance<RegistrationViewModel>();
            }
        }
        
        public SettingsViewModel SettingsViewModel
        {
            get
            {
                return SimpleIoc.Default.GetInstance<SettingsViewModel>();
            }
        }
        public OrderViewModel OrderViewModel
        {
            get
            {
                return SimpleIoc.Default.GetInstance<OrderViewModel>();
            }
        }

        public AuthenticationViewModel AuthenticationViewModel
        {
            get
            {
                return SimpleIoc.Default.GetInstance<AuthenticationViewModel>();
            }
        }
        

        public LocationViewModel LocationViewModel
        {
            get
            {
                return SimpleIoc.Default.GetInstance<LocationViewModel>();
            }
        }
    }
}
