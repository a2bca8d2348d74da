/*
 * Wraps a DispatcherTimer in a DependencyObject and re-raises each of its ticks as Tick, with this
 * service as sender and null arguments. IsEnabled and Interval may be set in either order, because
 * the timer runs only while it is enabled and its interval is non-zero.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace WelteRio.Player.Platform
{
    public sealed class TimerService : DependencyObject
    {
        private readonly DispatcherTimer _timer;
        private bool _isEnabled;

        public TimerService()
        {
            _timer = new DispatcherTimer();
            _timer.Tick += Timer_Tick;
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                // A zero interval keeps the timer stopped even when it is enabled; setting a
                // non-zero Interval later starts it.
                if (_isEnabled && _timer.Interval != TimeSpan.Zero)
                    _timer.Start();
                else if (!_isEnabled)
                    _timer.Stop();
            }
        }

        public TimeSpan Interval
        {
            get { return _timer.Interval; }
            set
            {
                // Stopping before the change restarts the count from the new interval.
                _timer.Stop();
                _timer.Interval = value;
                if (_isEnabled && value != TimeSpan.Zero)
                    _timer.Start();
            }
        }

        public event RoutedEventHandler Tick;

        void Timer_Tick( object sender, EventArgs e )
        {
            if ( Tick != null )
                Tick( this, null );
        }
    }
}
