/*
 * Routed event arguments that carry one AdItem, null unless set.
 */
using System.Windows;

namespace WelteRio.Player.Model
{
    internal sealed class AdItemEventArgs : RoutedEventArgs
    {
        public AdItem Item = null;
    }
}
