// Stand-in for the phone's Silverlight controls (System.Windows.Controls) and touch input
// (System.Windows.Input): only the members that X vs O and its XAML use. Nothing is drawn.
using System.Collections.Generic;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        /// <summary>
        /// Disabling blocks no input here, unlike Silverlight; Phone.Run checks it itself.
        /// </summary>
        public bool IsEnabled { get; set; } = true;

        public Brush Background { get; set; }

        public Brush BorderBrush { get; set; }
    }

    public class ContentControl : Control
    {
        public object Content { get; set; }
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        internal void RaiseClick() => Click?.Invoke(this, new RoutedEventArgs());
    }

    public class TextBox : Control
    {
        public string Text { get; set; } = "";
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = "";
    }

    public class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
    }

    public class Panel : FrameworkElement
    {
        /// <summary>
        /// A plain List here, not Silverlight's UIElementCollection.
        /// </summary>
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class Canvas : Panel
    {
    }
}

namespace System.Windows.Input
{
    public class GestureEventArgs : RoutedEventArgs
    {
    }
}
