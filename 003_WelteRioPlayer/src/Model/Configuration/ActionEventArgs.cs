using System.Windows;

namespace WelteRio.Player.Model.Configuration
{
    /// <summary>
    /// Carries a click to the actions. With Simulate set the actions only report what they would
    /// do, in Result.
    /// </summary>
    public class ActionEventArgs : RoutedEventArgs
    {
        public bool Simulate { get; set; }
        public ActionEventResult Result { get; set; }
    }
}
