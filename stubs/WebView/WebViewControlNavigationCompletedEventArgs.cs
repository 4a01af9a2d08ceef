// Stand-in for the arguments of the WPF WebView's NavigationCompleted event.
using System;

namespace Microsoft.Toolkit.Wpf.UI.Controls
{
    /// <summary>
    /// The Uri a navigation arrived at.
    /// </summary>
    public class WebViewControlNavigationCompletedEventArgs : EventArgs
    {
        public WebViewControlNavigationCompletedEventArgs(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; }
    }
}
