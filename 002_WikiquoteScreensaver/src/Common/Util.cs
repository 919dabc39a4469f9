/*
 * Renders a WPF element into an in-memory bitmap through an extension method.
 */
using System.Windows;
using System.Windows.Media.Imaging;

namespace WikiquoteScreensaver.Common
{
    internal static class Util
    {
        /// <summary>
        /// At 96 DPI one device-independent unit maps to exactly one pixel.
        /// </summary>
        private const int Dpi = 96;

        internal static RenderTargetBitmap RenderTargetBitmap(this FrameworkElement element)
        {
            // The bitmap size comes from DesiredSize, truncated by the int casts, so a width of
            // 100.7 becomes 100 pixels.
            var result = new RenderTargetBitmap(
                (int)element.DesiredSize.Width,
                (int)element.DesiredSize.Height,
                Dpi,
                Dpi,
                System.Windows.Media.PixelFormats.Pbgra32);

            result.Render(element);
            return result;
        }
        
    }
}
