/*
 * Control that carries a cursor hot-spot offset as two plain integer CLR properties, not
 * dependency properties.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WelteRio.Player.Platform
{
    public class Cursor : Control
    {
        private int _hotSpotX;
        private int _hotSpotY;

        public int HotSpotX
        {
            get => _hotSpotX;
            set => _hotSpotX = value;
        }

        public int HotSpotY
        {
            get => _hotSpotY;
            set => _hotSpotY = value;
        }
    }
}
