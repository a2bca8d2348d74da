/*
 * Mutable holder for an Ad with its current and visible rectangles, viewport size and displayed
 * image size.
 */
using System.Windows;

namespace WelteRio.Player.Model
{
    public sealed class AdState
    {
        public Ad Ad { get; set; }
        public Rect CurrentRect { get; set; }
        public Rect VisibleRect { get; set; }
        public Size ViewportSize { get; set; }
        public Size DisplayedImageSize { get; set; }
    }
}
