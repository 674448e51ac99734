// Stand-in for the phone's Silverlight brushes and images (System.Windows.Media): only the members
// that X vs O uses. Nothing is drawn; an image only checks that its resource is there.
namespace System.Windows.Media
{
    public readonly record struct Color(byte A, byte R, byte G, byte B);

    public static class Colors
    {
        public static Color Green => new Color(255, 0, 128, 0);
    }

    public abstract class Brush
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }

    public abstract class ImageSource
    {
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage : ImageSource
    {
        /// <summary>A resource that is not there is an error here, not an empty picture.</summary>
        public BitmapImage(Uri uriSource)
        {
            Application.GetResource(uriSource).Dispose();
            UriSource = uriSource;
        }

        public Uri UriSource { get; }
    }
}
