// Stand-in for the phone: does the phone's part to start X vs O (Launching, then the manifest's first
// page) and turns typed commands into touches and the Back key, printing the page's named elements
// as text. Program.cs reads the commands; the tests start the app through this class too.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace PhoneHost
{
    public class Phone
    {
        public XvsO.App App { get; private set; }

        public bool Closed { get; private set; }

        public PhoneApplicationPage Page => (PhoneApplicationPage)App.RootFrame.Content;

        /// <summary>Starts the app and returns its first screen.</summary>
        public string Start()
        {
            Application.Dispatch(() =>
            {
                App = new XvsO.App();
                PhoneApplicationService.Current.RaiseLaunching();
                App.RootFrame.Navigate(new Uri("/" + FirstPage(), UriKind.Relative));
            });
            return Screen();
        }

        /// <summary>
        /// Runs one command (tap NAME, click NAME, type NAME TEXT, back) and returns the screen
        /// after it; a hidden or disabled element takes no touch.
        /// </summary>
        public string Run(string command)
        {
            string[] words = command.Split(' ', 3);
            if (words[0] == "back")
            {
                if (!App.RootFrame.CanGoBack)
                {
                    Application.Dispatch(PhoneApplicationService.Current.RaiseClosing);
                    Closed = true;
                    return "";
                }
                Application.Dispatch(App.RootFrame.GoBack);
                return Screen();
            }
            var element = words.Length > 1 ? Page.FindName(words[1]) as UIElement : null;
            Action touch = words[0] switch
            {
                "tap" when element != null => element.RaiseTap,
                "click" when element is Button button => button.RaiseClick,
                "type" when element is TextBox box => () =>
                {
                    box.RaiseGotFocus();
                    box.Text = words.Length > 2 ? words[2] : "";
                },
                _ => null
            };
            if (touch == null)
                return "Not understood on " + Page.GetType().Name + ": " + command + "\n";
            if (element.Visibility == Visibility.Visible && (element as Control)?.IsEnabled != false)
                Application.Dispatch(touch);
            return Screen();
        }

        string FirstPage()
        {
            using (Stream manifest = Application.GetResource(new Uri("/XvsO;component/Properties/WMAppManifest.xml", UriKind.Relative)))
                return XDocument.Load(manifest).Descendants("DefaultTask").First().Attribute("NavigationPage").Value;
        }

        /// <summary>
        /// The message boxes shown since the last screen, then the page: each shown named text,
        /// button and image with a source.
        /// </summary>
        string Screen()
        {
            var screen = new StringBuilder();
            foreach (string text in MessageBox.Shown)
                screen.Append("MessageBox: ").Append(text).Append('\n');
            MessageBox.Shown.Clear();
            screen.Append("== ").Append(Page.GetType().Name).Append('\n');
            foreach (var named in Page.Names)
            {
                string value = named.Value switch
                {
                    TextBlock block => block.Text,
                    TextBox box => box.Text,
                    Button button => button.Content as string,
                    Image { Source: BitmapImage image } => Path.GetFileName(image.UriSource.OriginalString),
                    _ => null
                };
                var element = (UIElement)named.Value;
                if (value != null && element.Visibility == Visibility.Visible)
                    screen.Append(named.Key).Append(": ").Append(value)
                        .Append((element as Control)?.IsEnabled == false ? " (disabled)" : "").Append('\n');
            }
            return screen.ToString();
        }
    }
}
