// Stand-in for the WPF browser control Microsoft.Toolkit.Wpf.UI.Controls.WebView (WPF does not run
// here): it renders nothing; navigating completes at once. Whoever plays the page navigates it.
using System;

namespace Microsoft.Toolkit.Wpf.UI.Controls
{
    /// <summary>
    /// A browser that only tells where it navigated.
    /// </summary>
    public class WebView
    {
        public event EventHandler<WebViewControlNavigationCompletedEventArgs> NavigationCompleted;

        public void Navigate(Uri source)
        {
            NavigationCompleted?.Invoke(this, new WebViewControlNavigationCompletedEventArgs(source));
        }
    }
}
