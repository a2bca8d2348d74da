using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WelteRio.Player.Platform.Menu
{
    /// <summary>
    /// A button of a Menu. Its clicks reach the menu through ItemClicked, and leaving it asks the
    /// MenuVisibilityManager to check which menus stay open.
    /// </summary>
    public class MenuItemBtn : Button
    {
        public event RoutedEventHandler ItemClicked;

        /// <summary>
        /// Called by the menu before it opens. A closed popup sends no MouseLeave, so the button
        /// goes back to its normal look here.
        /// </summary>
        public virtual void BeforeShow()
        {
            VisualStateManager.GoToState(this, "Normal", false);
        }

        protected void FireClickedEvent(object sender, RoutedEventArgs e)
        {
            if (ItemClicked != null)
                ItemClicked(sender, e);
        }

        protected override void OnClick()
        {
            base.OnClick();
            FireClickedEvent(this, new RoutedEventArgs());
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            MenuVisibilityManager.RequestVisibilityCheck();
        }
    }
}
