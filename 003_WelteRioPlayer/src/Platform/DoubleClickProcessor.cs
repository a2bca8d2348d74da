/*
 * Detects double clicks from successive mouse button events, measuring positions in root-visual
 * coordinates. A click counts when it comes within 300 ms of the previous one and less than 5
 * pixels away from it.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace WelteRio.Player.Platform
{
    internal sealed class DoubleClickProcessor
    {
        static readonly TimeSpan DOUBLE_CLICK_TIME = TimeSpan.FromMilliseconds(300);
        const int DOUBLE_CLICK_DIST = 5;

        Point? _lastClickPos;
        DateTime? _lastClickTime;

        public bool CheckDoubleClick(MouseButtonEventArgs e)
        {
            bool timeIsAppropriate = false;
            bool posIsAppropriate = false;
            var now = DateTime.Now;
            var absPos = e.GetPosition(Application.Current.RootVisual);

            if (_lastClickTime.HasValue)
            {
                timeIsAppropriate = now - _lastClickTime < DOUBLE_CLICK_TIME;
            }

            if (_lastClickPos.HasValue)
            {
                // Squared distances are compared with 25, so no square root is needed; a move of
                // (3,4) gives exactly 25, which is not below 25 and fails.
                posIsAppropriate = Utils.DistSqr(_lastClickPos.Value, absPos) < DOUBLE_CLICK_DIST * DOUBLE_CLICK_DIST;
            }

            _lastClickPos = absPos;
            _lastClickTime = now;

            if (timeIsAppropriate && posIsAppropriate)
            {
                // Both fields are reset after a hit, so a quick third click starts a new pair
                // instead of forming a second double click.
                _lastClickPos = null;
                _lastClickTime = null;
                return true;
            }
            else
                return false;
        }
    }
}
