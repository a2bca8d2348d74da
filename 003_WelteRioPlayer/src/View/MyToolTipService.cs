using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using WelteRio.Player.Model;

namespace WelteRio.Player.View
{
    /// <summary>
    /// The tooltip of the ad image: the title of the item under the pointer, shown in a popup beside
    /// the pointer.
    /// </summary>
    internal static class MyToolTipService
    {
        private const double OFFSET = 16;

        private static readonly TextBlock _text = new TextBlock { Margin = new Thickness(4, 2, 4, 2) };
        private static readonly Popup _popup = new Popup
        {
            Child = new Border
            {
                Background = new SolidColorBrush(Colors.White),
                BorderBrush = new SolidColorBrush(Colors.Gray),
                BorderThickness = new Thickness(1),
                Child = _text,
            },
        };
        private static UIElement _owner;

        internal static void Initialize(UIElement owner)
        {
            _owner = owner;
            _popup.IsOpen = false;
        }

        /// <summary>
        /// Shows the item's title near the pointer, or hides the tooltip when there is no item.
        /// </summary>
        internal static void OnOwnerMouseEnter(AdItem item, MouseEventArgs e)
        {
            if (item == null || _owner == null || string.IsNullOrEmpty(item.Title))
            {
                _popup.IsOpen = false;
                return;
            }
            _text.Text = item.Title;
            if (e != null)
            {
                var p = e.GetPosition(null);
                _popup.HorizontalOffset = p.X + OFFSET;
                _popup.VerticalOffset = p.Y + OFFSET;
            }
            _popup.IsOpen = true;
        }
    }
}
