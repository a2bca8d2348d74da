/*
 * Extends WPF routed event data with a settable UserAction value that handlers read.
 */
using System.Windows;

namespace WelteRio.Player.View
{
    public class UserActionEventArgs : RoutedEventArgs
    {
        private UserAction action;
        public UserAction Action { get { return action; } set { action = value; } }
    }
}
