using System;
using System.Web;
using Microsoft.Toolkit.Wpf.UI.Controls;

namespace Applications.Core.Interop.Windows
{
    /// <summary>
    /// Authenticates the user on a sign-in page shown in a browser control. The sign-in service
    /// sends the browser to the redirect Uri with an authorization code, or with an error.
    /// </summary>
    public class AuthenticationProvider
    {
        public AuthenticationProvider(Uri signInUri, Uri redirectUri)
        {
            _signInUri = signInUri;
            _redirectUri = redirectUri;
        }

        public event EventHandler Authenticated;

        public AuthenticationResult Result => _result;

        /// <summary>
        /// Follows the navigation of this browser instead of the one attached before.
        /// </summary>
        public void AttachTo(WebView browser)
        {
            if (null != _browser)
            {
                _browser.NavigationCompleted -= OnNavigationCompleted;
            }
            _browser = browser;
            _browser.NavigationCompleted += OnNavigationCompleted;
        }

        public void BeginAuthentication()
        {
            _browser.Navigate(_signInUri);
        }

        public void SignOut()
        {
            _result = AuthenticationResult.None;
        }

        void OnNavigationCompleted(object sender, WebViewControlNavigationCompletedEventArgs e)
        {
            if (e.Uri.GetLeftPart(UriPartial.Path) == _redirectUri.GetLeftPart(UriPartial.Path))
            {
                _result = string.IsNullOrEmpty(HttpUtility.ParseQueryString(e.Uri.Query)["code"])
                    ? AuthenticationResult.NotAuthenticated : AuthenticationResult.Authenticated;
                Authenticated?.Invoke(this, EventArgs.Empty);
            }
        }

        Uri _signInUri;
        Uri _redirectUri;
        WebView _browser;
        AuthenticationResult _result;
    }
}
