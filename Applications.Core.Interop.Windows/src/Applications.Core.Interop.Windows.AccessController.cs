/*
 * Drives sign-in through an AuthenticationProvider hosted in a WebView and records the outcome as
 * a state and a result. Initialize must run first: it creates the provider collection and a native
 * certificate checker, and stores that checker's result in a static flag. Validate attaches the
 * provider, subscribes OnAuthenticated and starts authentication. OnAuthenticated maps the outcome
 * to AccessGranted or AccessDenied, raises Validated and keeps a granted provider for SignOut,
 * which returns to Idle; Dispose frees the native checker.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Microsoft.Toolkit.Wpf.UI.Controls;

namespace Applications.Core.Interop.Windows
{
    public unsafe partial class AccessController : IDisposable
    {
        #region Internal Methods
        ObservableCollection<AuthenticationProvider> GetProviders()
        {
            return _providers;
        }

        void OnAuthenticated(object sender, EventArgs e)
        {
            // The type must match exactly, so a sender whose type derives from
            // AuthenticationProvider is ignored and State stays Validating.
            if (sender.GetType() == typeof(AuthenticationProvider))
            {
                // Any other result leaves Result unchanged and raises no Validated event, yet
                // State still becomes Validated below.
                switch (((AuthenticationProvider)sender).Result)
                {
                    case AuthenticationResult.NotAuthenticated:
                        _result = ValidationResult.AccessDenied;
                        // Handlers run before _currentState is updated, so State still reads
                        // Validating inside them.
                        Validated?.Invoke(this, new EventArgs());
                        break;
                    case AuthenticationResult.Authenticated:
                        _result = ValidationResult.AccessGranted;
                        // Only a provider that granted access is kept, so SignOut signs out just
                        // that one.
                        _authenticationProviderToBeSignedOut = (AuthenticationProvider)sender;
                        Validated?.Invoke(this, new EventArgs());
                        break;
                }

                _currentState = AccessControllerState.Validated;
            }
        }
        void ReleaseCertCheck()
        {
            if (null!=_certCheck)
            {
                // Destruct runs before delete, and clearing the pointer afterwards makes a second
                // call do nothing.
                CertCheckLib.CertCheck.Destruct(_certCheck);
                CertCheckLib.CertCheck.delete(_certCheck);
                _certCheck = null;
            }
        }
        void Initialize(string userProfileFile)
        {
            _userProfileFile = userProfileFile;
            _providers = new ObservableCollection<AuthenticationProvider>();
            _certCheck = CertCheckLib.CertCheck.create();
            // The field is static, so every instance shares the latest check result, and each
            // Initialize call overwrites it.
            _isDigitalCertificateValid = CertCheckLib.CertCheck.check(_certCheck);
        }
        #endregion

        #region Public Methods
        public static bool DigitalCertificateValidated => _isDigitalCertificateValid;
        public static string UserProfilesDirectory
        {
            get { return _userProfileDirectory; }
            set
            {
                // Null or empty is stored as-is, and a directory that does not exist is created
                // before being stored.
                if (!string.IsNullOrEmpty(value) && !Directory.Exists(value))
                {
                    Directory.CreateDirectory(value);
                }

                _userProfileDirectory = value;
            }
        }

        public static List<UserProfile> GetUserProfiles()
        {
            return UserProfilesManager.GetAvailableUserProfiles();
        }

        public void Initialize()
        {
            Initialize(string.Empty);
        }

        public event EventHandler Validating;
        public event EventHandler Validated;

        public ObservableCollection<AuthenticationProvider> Providers => _providers;
        public AccessControllerState State => _currentState;
        public ValidationResult Result => _result;

        public void Validate(AuthenticationProvider provider, WebView browser)
        {
            if ((null != provider) && (null != browser))
            {
                provider.AttachTo(browser);
                // Removing the handler first keeps a repeated Validate on the same provider from
                // registering it twice.
                provider.Authenticated -= OnAuthenticated;
                provider.Authenticated += OnAuthenticated;
                provider.BeginAuthentication();
                _currentState = AccessControllerState.Validating;
                Validating?.Invoke(this, new EventArgs());
            }
        }

        public void SignOut()
        {
            // With no granted provider, this only resets Result to NotValidated and State to Idle.
            _authenticationProviderToBeSignedOut?.SignOut();
            _authenticationProviderToBeSignedOut = null;
            _result = ValidationResult.NotValidated;
            _currentState = AccessControllerState.Idle;
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseCertCheck();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion

        #region Private Members
        static bool _isDigitalCertificateValid = false;
        static string _userProfileDirectory = string.Empty;
        ObservableCollection<AuthenticationProvider> _providers;
        AccessControllerState _currentState;
        ValidationResult _result;
        AuthenticationProvider _authenticationProviderToBeSignedOut;
        /// <summary>
        /// The native object is created in Initialize and freed only through ReleaseCertCheck
        /// during Dispose.
        /// </summary>
        CertCheckLib.CertCheck* _certCheck;
        string _userProfileFile;
        #endregion
    }
}
