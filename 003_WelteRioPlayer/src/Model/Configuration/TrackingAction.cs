namespace WelteRio.Player.Model.Configuration
{
    public sealed class TrackingAction : URLReportingAction
    {
        internal override void Execute( ActionContext context )
        {
            // In simulation mode, or with no URL set, no request is made.
            if ( !context.Simulate && !string.IsNullOrEmpty( URL ) )
            {
                // A collapsed Image with this URL as its source makes the platform request the
                // address, which fires the tracking hit; nothing is ever displayed.
                var image = new System.Windows.Controls.Image { Source = new System.Windows.Media.Imaging.BitmapImage( new System.Uri( URL, System.UriKind.RelativeOrAbsolute ) ), Visibility = System.Windows.Visibility.Collapsed };
                // The image is only added if a Panel was registered under the key "Panel";
                // otherwise the image is simply dropped. Once the request is answered, it is
                // removed again.
                var panel = Platform.Ref.Resolve<System.Windows.Controls.Panel>();
                if ( panel != null )
                {
                    image.ImageOpened += delegate { panel.Children.Remove( image ); };
                    image.ImageFailed += delegate { panel.Children.Remove( image ); };
                    panel.Children.Add( image );
                }
            }
        }
    }
}
