// Stand-in for the phone's Silverlight runtime (System.Windows): only the members that X vs O and its
// XAML use. Nothing is drawn and there is no layout; the host in stubs/PhoneHost shows the named
// elements as text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace System.Windows
{
    public class Application
    {
        public static Application Current { get; private set; }

        public Application()
        {
            Current = this;
        }

        public UIElement RootVisual { get; set; }

        public IList ApplicationLifetimeObjects { get; } = new List<object>();

        public SilverlightHost Host { get; } = new SilverlightHost();

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>
        /// Builds the element tree of the embedded XAML at <paramref name="resourceLocator"/> onto
        /// <paramref name="component"/>.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            using (Stream xaml = GetResource(resourceLocator))
                XamlLoader.Load(component, xaml);
        }

        /// <summary>
        /// "/Assembly;component/path" is that assembly's embedded resource; any other path is one of
        /// the application's own.
        /// </summary>
        internal static Stream GetResource(Uri uri)
        {
            string path = uri.OriginalString.TrimStart('/');
            Assembly assembly = Current.GetType().Assembly;
            int component = path.IndexOf(";component/", StringComparison.Ordinal);
            if (component >= 0)
            {
                assembly = Assembly.Load(path.Substring(0, component));
                path = path.Substring(component + ";component/".Length);
            }
            return assembly.GetManifestResourceStream(path)
                ?? throw new IOException("Resource not found: " + uri.OriginalString);
        }

        /// <summary>
        /// Runs what the phone hands to the application; an exception it throws raises
        /// UnhandledException and, unless a handler marks it handled, stops the host.
        /// </summary>
        internal static void Dispatch(Action action)
        {
            try
            {
                action();
            }
            catch
            {
                var args = new ApplicationUnhandledExceptionEventArgs();
                Current.UnhandledException?.Invoke(Current, args);
                if (!args.Handled)
                    throw;
            }
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class UIElement
    {
        public Visibility Visibility { get; set; }

        public event EventHandler<Input.GestureEventArgs> Tap;

        public event RoutedEventHandler GotFocus;

        internal void RaiseTap() => Tap?.Invoke(this, new Input.GestureEventArgs());

        internal void RaiseGotFocus() => GotFocus?.Invoke(this, new RoutedEventArgs());
    }

    public class FrameworkElement : UIElement
    {
        /// <summary>The x:Name elements of the XAML loaded onto this element, in document order.</summary>
        internal Dictionary<string, object> Names = new Dictionary<string, object>();

        public event RoutedEventHandler Loaded;

        public object FindName(string name) => Names.TryGetValue(name, out object element) ? element : null;

        internal void RaiseLoaded() => Loaded?.Invoke(this, new RoutedEventArgs());
    }

    public enum MessageBoxButton
    {
        OK
    }

    public enum MessageBoxResult
    {
        OK
    }

    public static class MessageBox
    {
        /// <summary>The texts shown since the host last read the screen.</summary>
        internal static readonly List<string> Shown = new List<string>();

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            Shown.Add(messageBoxText);
            return MessageBoxResult.OK;
        }
    }
}
