/*
 * Toggles playback from a single play button. Each click calls Play or Stop, which swap icon
 * opacities, then raises Started or Stopped. IsPlaying reads the current mode back from the stop
 * icon's opacity, so the icons are the only record of it. Setting Visibility applies the same
 * value to the play button and to every associated control. The constructor starts them all
 * collapsed.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace WelteRio.Player.View
{
    /// <summary>
    /// Drives a play button whose content holds four named icons. The play or stop state lives
    /// only in those icons' opacity.
    /// </summary>
    internal sealed class VCR
    {
        internal VCR(Button prev, Button play, Button next,
                     IEnumerable<UIElement> associatedControls)
        {
            _btnPlay = play;
            // A null play button is allowed. No click handler is attached, the icons stay null,
            // and the Visibility getter reports Collapsed.
            if (_btnPlay != null)
                _btnPlay.Click += ButtonPlay_Click;
            _associatedControls = associatedControls;
            // The icons are looked up by these exact names in the play button's name scope.
            if (_btnPlay != null)
            {
                _playIcon = _btnPlay.FindName("PlayIcon") as UIElement;
                _clickedPlayIcon = _btnPlay.FindName("ClickedPlayIcon") as UIElement;
                _stopIcon = _btnPlay.FindName("StopIcon") as UIElement;
                _clickedStopIcon = _btnPlay.FindName("ClickedStopIcon") as UIElement;
            }
            // Goes through the Visibility setter, so the associated controls are hidden too.
            Visibility = Visibility.Collapsed;
        }

        internal void Play()
        {
            // Both the normal and the clicked stop icons are shown and both play icons are hidden,
            // whatever the button's press state.
            _stopIcon.Opacity = 1;
            _clickedStopIcon.Opacity = 1;
            _playIcon.Opacity = 0;
            _clickedPlayIcon.Opacity = 0;
        }

        internal void Stop()
        {
            _playIcon.Opacity = 1;
            _clickedPlayIcon.Opacity = 1;
            _stopIcon.Opacity = 0;
            _clickedStopIcon.Opacity = 0;
        }

        private void ButtonPlay_Click(object sender, RoutedEventArgs e)
        {
            // The branch follows the icons: if the template starts with StopIcon opaque, the first
            // click stops rather than plays.
            if (IsPlaying)
            {
                Stop();
                if (Stopped != null)
                    Stopped();
            }
            else
            {
                Play();
                if (Started != null)
                    Started();
            }
        }

        internal delegate void VcrEvent();

        /// <summary>
        /// Both events fire after the icons are updated, so a handler reading IsPlaying sees the
        /// new mode.
        /// </summary>
        internal event VcrEvent Started;
        internal event VcrEvent Stopped;

        internal bool IsPlaying
        {
            // A missing stop icon counts as playing. The exact comparison with 1 holds because
            // Play sets exactly 1.
            get { return _stopIcon == null || _stopIcon.Opacity == 1; }
        }

        public Visibility Visibility
        {
            // Only the play button is read. The associated controls are set but never checked.
            get { return _btnPlay != null ? _btnPlay.Visibility : Visibility.Collapsed; }
            set
            {
                if (_btnPlay != null)
                    _btnPlay.Visibility = value;
                if (_associatedControls != null)
                    foreach (var control in _associatedControls)
                        control.Visibility = value;
            }
        }

        private readonly Button _btnPlay;
        private readonly UIElement _stopIcon;
        private readonly UIElement _playIcon;
        private readonly UIElement _clickedStopIcon;
        private readonly UIElement _clickedPlayIcon;
        private readonly IEnumerable<UIElement> _associatedControls;
    }
}
