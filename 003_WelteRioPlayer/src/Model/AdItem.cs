using System.Windows;

namespace WelteRio.Player.Model
{
    /// <summary>
    /// A region of the ad image, in image coordinates (the image is the unit square). It is a
    /// DependencyObject so that Ref.Key registers it from XAML; triggers subscribe to its events by
    /// name.
    /// </summary>
    public sealed class AdItem : DependencyObject
    {
        public AdItem()
        {
            Clickable = true;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }

        public Rect BBox
        {
            get { return new Rect(X, Y, Width, Height); }
        }

        /// <summary>
        /// Shown as the tooltip; also the key of the item that a click navigates to.
        /// </summary>
        public string Title { get; set; }

        public bool Clickable { get; set; }

        /// <summary>
        /// Items with a higher positive ZOrder hide the items they overlap.
        /// </summary>
        public int ZOrder { get; set; }

        public event RoutedEventHandler Clicked;

        public event RoutedEventHandler BeforeNavigate;

        internal void FireClickedEvent(Configuration.ActionEventArgs e)
        {
            if (Clicked != null)
                Clicked(this, e);
        }

        internal void FireBeforeNavigateEvent(Configuration.ActionEventArgs e)
        {
            if (BeforeNavigate != null)
                BeforeNavigate(this, e);
        }
    }
}
