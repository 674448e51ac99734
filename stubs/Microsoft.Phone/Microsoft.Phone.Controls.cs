// Stand-in for the phone's pages and root frame (Microsoft.Phone.Controls): only the members that
// X vs O and the host use. The frame really navigates between the app's XAML pages.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Xml.Linq;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : ContentControl
    {
        public NavigationService NavigationService { get; internal set; }
    }

    public class PhoneApplicationFrame : ContentControl
    {
        readonly Stack<PhoneApplicationPage> backStack = new Stack<PhoneApplicationPage>();

        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        public bool CanGoBack => backStack.Count > 0;

        /// <summary>
        /// Opens a new instance of the page class that the target XAML's x:Class names; a page that
        /// can't be found raises NavigationFailed.
        /// </summary>
        public bool Navigate(Uri source)
        {
            Type page;
            try
            {
                using (Stream xaml = Application.GetResource(source))
                    page = Application.Current.GetType().Assembly.GetType(
                        XElement.Load(xaml).Attribute(XamlLoader.Xaml + "Class").Value, true);
            }
            catch (Exception exception) when (exception is IOException || exception is TypeLoadException)
            {
                NavigationFailed?.Invoke(this, new NavigationFailedEventArgs());
                return false;
            }
            if (Content != null)
                backStack.Push((PhoneApplicationPage)Content);
            Show((PhoneApplicationPage)Activator.CreateInstance(page));
            Navigated?.Invoke(this, new NavigationEventArgs());
            return true;
        }

        public void GoBack() => Show(backStack.Pop());

        void Show(PhoneApplicationPage page)
        {
            page.NavigationService = new NavigationService(this);
            Content = page;
            page.RaiseLoaded();
        }
    }
}
