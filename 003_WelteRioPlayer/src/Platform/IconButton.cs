/*
 * Button with three icon dependency properties for its template, plus an internal MyEnabled flag
 * that is separate from IsEnabled. Changing the flag moves the control between the MyEnabled and
 * MyDisabled states of the MyStates group. While the flag is false, left-button-up is swallowed,
 * so the button's release click is not raised and the button stays hit-testable.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WelteRio.Player.Platform
{
    [TemplateVisualState(Name = "MyEnabled", GroupName = "MyStates")]
    [TemplateVisualState(Name = "MyDisabled", GroupName = "MyStates")]
    public sealed class IconButton : Button
    {
        /// <summary>
        /// Registered with null metadata, so the default value is null and there is no change
        /// callback.
        /// </summary>
        public static readonly DependencyProperty DisabledIconProperty =
            DependencyProperty.Register("DisabledIcon", typeof(FrameworkElement), typeof(IconButton), null);

        public FrameworkElement PressedIcon
        {
            get
            {
                return (FrameworkElement)GetValue(PressedIconProperty);
            }

            set
            {
                SetValue(PressedIconProperty, value);
            }
        }

        public static readonly DependencyProperty PressedIconProperty =
            DependencyProperty.Register("PressedIcon", typeof(FrameworkElement), typeof(IconButton), null);

        public FrameworkElement EnabledIcon
        {
            get
            {
                return (FrameworkElement)GetValue(EnabledIconProperty);
            }

            set
            {
                SetValue(EnabledIconProperty, value);
            }
        }

        public static readonly DependencyProperty EnabledIconProperty =
            DependencyProperty.Register("EnabledIcon", typeof(FrameworkElement), typeof(IconButton), null);

        public FrameworkElement DisabledIcon
        {
            get
            {
                return (FrameworkElement)GetValue(DisabledIconProperty);
            }

            set
            {
                SetValue(DisabledIconProperty, value);
            }
        }

        internal bool MyEnabled
        {
            get { return _enabled; }
            set
            {
                // The state changes only on an actual change. Because _enabled starts true, this
                // code never enters MyEnabled on its own at startup.
                if (_enabled != value)
                {
                    _enabled = value;
                    var state = _enabled ? "MyEnabled" : "MyDisabled";
                    VisualStateManager.GoToState(this, state, true);
                }
            }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            // Marking the event handled also stops it from bubbling to parents.
            if (_enabled)
                base.OnMouseLeftButtonUp(e);
            else
                e.Handled = true;
        }

        private bool _enabled = true;
    }
}
