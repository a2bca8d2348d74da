using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Diagnostics;
using System.Windows.Media;

namespace WelteRio.Player.Platform.Menu
{
    /// <summary>
    /// This button should only be used in context of a Menu control
    /// which will handle it's visibility.
    /// </summary>
    [ContentProperty("Submenu")]
    public sealed class SubmenuBtn : MenuItemBtn
    {
        /// <summary>
        /// Defines button popup position
        /// </summary>
        public enum SubmenuPosition
        {
            /// <summary>
            /// Shows popup child menu at the right
            /// </summary>
            Right,
            /// <summary>
            /// Shows popup child menu at the bottom
            /// </summary>
            Bottom,
        }

        Menu _Submenu;

        /// <summary>
        /// Occurs when a submenu has been opened
        /// </summary>
        public event RoutedEventHandler MenuOpened;

        /// <summary>
        /// If true this button is the root of submenu hierarchy and responsible for its visibility control
        /// </summary>
        public bool IsRoot
        {
            get;
            set;
        }

        SubmenuBtn.SubmenuPosition _SubmenuPos = SubmenuBtn.SubmenuPosition.Right;

        /// <summary>
        /// Creates a new instance of SubmenuBtn
        /// </summary>
        public SubmenuBtn()
            : base()
        {
            IsRoot = false;
            // The constructor always creates an empty child menu, so Submenu is non-null unless a
            // caller assigns null later; ShowSubmenu relies on that.
            Submenu = new Menu();
        }

        /// <summary>
        /// The child menu
        /// </summary>
        public Menu Submenu
        {
            get { return _Submenu; }
            set
            {
                // Unhook the old menu before replacing it so a swapped-out menu no longer raises
                // this button's clicks.
                if (_Submenu != null)
                    _Submenu.ItemClicked -= new RoutedEventHandler(_Submenu_ItemClicked);

                if (value != null)
                    value.ItemClicked += new RoutedEventHandler(_Submenu_ItemClicked);

                _Submenu = value;
            }
        }

        /// <summary>
        /// Right-directed arrow shown when submenu position is right
        /// </summary>
        public UIElement RightArrow
        {
            get { return GetTemplateChild("RightArrow") as UIElement; }
        }

        /// <summary>
        /// Bottom-directed arrow shown when submenu position is bottom
        /// </summary>
        public UIElement BottomArrow
        {
            get { return GetTemplateChild("BottomArrow") as UIElement; }
        }

        /// <summary>
        /// Defines position of pop-up submenu relative to the parent button
        /// </summary>
        public SubmenuBtn.SubmenuPosition SubmenuPos
        {
            get { return _SubmenuPos; }
            set 
            {
                _SubmenuPos = value;
                UpdateArrowIcon();
            }
        }

        /// <summary>
        /// Gets a value indicating if menu is currently visible
        /// </summary>
        public bool IsSubmenuVisible
        {
            // Reports false rather than throwing when Submenu was set to null.
            get { return _Submenu == null ? false : _Submenu.IsVisible(); }
        }

        void ShowSubmenu()
        {
            // Mouse move calls this repeatedly, so an already open menu is not re-registered,
            // repositioned or re-announced.
            if (Submenu.IsVisible())
                return;

            // Only the root of the hierarchy registers with the visibility manager; nested buttons
            // rely on their root.
            if (IsRoot)
                MenuVisibilityManager.Register(this);

            // The offset is recomputed on every open so it follows the button's current layout.
            Submenu.Offset = CalcMenuOffset();
            MenuVisibilityManager.RequestShowMenu(Submenu);

            if (MenuOpened != null)
                MenuOpened(this, null);
        }

        void UpdateArrowIcon()
        {
            // Template parts are missing until the template is applied; OnApplyTemplate calls this
            // again afterwards.
            if (BottomArrow == null || RightArrow == null)
                return;

            BottomArrow.Visibility = _SubmenuPos == SubmenuPosition.Bottom ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            RightArrow.Visibility = _SubmenuPos == SubmenuPosition.Right ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        Point CalcMenuOffset()
        {
            Point newOffset;

            switch (_SubmenuPos)
            {
                case SubmenuPosition.Right:
                    // Right places the menu one button width across, e.g. a 120x40 button gives
                    // (120, 0); Bottom would give (0, 40).
                    newOffset = new Point(ActualWidth, 0);
                    break;
                case SubmenuPosition.Bottom:
                    newOffset = new Point(0, ActualHeight);
                    break;
                default:
                    Debug.Assert(false, "Not supported value of PopupPosition", "{0} is not a valid value for m_SubmenuPos", _SubmenuPos);
                    newOffset = new Point(ActualWidth, 0);
                    break;
            }

            try
            {
                // Inside a parent menu the offset is relative to that menu, so the button's own
                // offset within it is added.
                var parentMenu = this.Parent as Menu;
                if (parentMenu != null)
                {
                    Point parentOffset = parentMenu.GetButtonOffset(this);
                    newOffset = new Point(newOffset.X + parentOffset.X, newOffset.Y + parentOffset.Y);
                }
                else
                {
                    //for the root button we use an absolute position
                    GeneralTransform offsetTransform = this.TransformToVisual(Application.Current.RootVisual);
                    // If the transform throws, the catch keeps the local, untransformed offset.
                    newOffset = offsetTransform.Transform(newOffset);
                }
            }
            catch (Exception)
            {
                //fallback in case of TransformToVisual fail
            }

            return newOffset;
        }

        /// <summary>
        /// Applies the control template to the control instance
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            UpdateArrowIcon();
        }

        protected override void OnMouseEnter(System.Windows.Input.MouseEventArgs e)
        {
            base.OnMouseEnter(e);

            // Skips showing until the button has been laid out, since a zero size would give a
            // zero offset.
            if (this.ActualWidth > 0 && this.ActualHeight > 0)
            {
                ShowSubmenu();
            }
        }

        protected override void OnMouseMove(System.Windows.Input.MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (this.ActualWidth > 0 && this.ActualHeight > 0)
            {
                ShowSubmenu();
            }
        }

        protected override void OnClick()
        {
            // A button with no Tag only opens its child menu and raises no click of its own.
            if (Tag != null) 
            { 
                base.OnClick();
            }
        }

        void _Submenu_ItemClicked(object sender, RoutedEventArgs e)
        {
            // Clicks from the child menu are re-raised from this button so they bubble up the menu
            // chain.
            FireClickedEvent(sender, e);
        }
    }
}
