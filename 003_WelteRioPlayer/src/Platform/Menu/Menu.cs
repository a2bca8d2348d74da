/*
 * Popup menu: an ItemsControl that places itself inside its own Popup, so Show and Hide toggle
 * IsOpen and Offset moves the popup. On its first Loaded event it subscribes to each MenuItemBtn's
 * ItemClicked. A click then closes all menus through MenuVisibilityManager and re-raises
 * ItemClicked with the button as sender and null arguments. Show first lets every MenuItemBtn
 * prepare itself through BeforeShow.
 */
namespace WelteRio.Player.Platform.Menu
{
    public sealed class Menu : System.Windows.Controls.ItemsControl
    {
        private readonly System.Windows.Controls.Primitives.Popup m_Popup = new System.Windows.Controls.Primitives.Popup();

        public Menu()
        {
            m_Popup.Child = this;
            Loaded += Menu_Loaded;
        }

        private bool _firstLoad = true;
        private void Menu_Loaded( object sender, System.Windows.RoutedEventArgs e )
        {
            if ( _firstLoad )
            {
                // Every item must be a MenuItemBtn, since foreach casts each one; _firstLoad keeps
                // a later reload from subscribing the handlers a second time.
                foreach ( MenuItemBtn item in Items )
                    item.ItemClicked += OnBtnClicked;

                _firstLoad = false;
            }
        }

        public event System.Windows.RoutedEventHandler ItemClicked;

        public System.Windows.Point Offset
        {
            get { return new System.Windows.Point( m_Popup.HorizontalOffset, m_Popup.VerticalOffset ); }
            set { m_Popup.HorizontalOffset = value.X; m_Popup.VerticalOffset = value.Y; }
        }

        public bool IsVisible()
        {
            return m_Popup.IsOpen;
        }

        public void Show()
        {
            foreach ( System.Windows.UIElement item in Items )
                if ( item is MenuItemBtn )
                    ( item as MenuItemBtn ).BeforeShow();

            m_Popup.IsOpen = true;
        }

        public void Hide()
        {
            // Any show request queued with MenuVisibilityManager for this menu is cancelled before
            // the popup closes.
            MenuVisibilityManager.CancelShowMenuRequest( this );
            m_Popup.IsOpen = false;
        }

        public System.Windows.Point GetButtonOffset( MenuItemBtn btn )
        {
            double x = 0;
            double y = 0;

            // Items are taken to stack vertically: it sums the heights of the items above btn, and
            // x stays 0. Items 20 and 25 high above btn give y = 45 plus the popup's vertical
            // offset; if btn is absent, the sum covers all items.
            foreach ( System.Windows.FrameworkElement item in Items )
            {
                if ( item == btn )
                    break;
                y += item.ActualHeight;
            }

            return new System.Windows.Point( x + m_Popup.HorizontalOffset, y + m_Popup.VerticalOffset );
        }

        public bool IsMouseOver()
        {
            // Only ButtonBase items are checked; other items never count as hovered.
            foreach ( var item in this.Items )
                if ( item is System.Windows.Controls.Primitives.ButtonBase )
                    if ( ( item as System.Windows.Controls.Primitives.ButtonBase ).IsMouseOver )
                        return true;

            return false;
        }

        void OnBtnClicked( object sender, System.EventArgs args )
        {
            MenuVisibilityManager.CloseAll();
            if ( null != ItemClicked )
                ItemClicked( sender, null );
        }
    }
}
