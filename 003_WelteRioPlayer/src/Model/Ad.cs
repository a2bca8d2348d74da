/*
 * Root object of an ad loaded from XAML, holding MSI data, ad items, a viewer and the
 * configuration objects that nested XAML content fills. FromXaml rejects text without the version
 * header and loads the rest with XamlReader. It then sets the URL of each registered
 * URLReportingAction whose Ref key matches an init parameter name. Only after that does it
 * initialize the configuration and its slideshows.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Markup;
using WelteRio.Player.View;
using Cfg = WelteRio.Player.Model.Configuration;
using WelteRio.Player.Platform;

namespace WelteRio.Player.Model
{
    [ContentProperty("Configuration")]
    public class Ad
    {
        private static readonly Version XAML_FORMAT_VERSION = new Version(1, 0, 0, 1);
        public static string VersionHeader { get { return string.Format("XAML Format v{0}", XAML_FORMAT_VERSION); } }

        public MsiData MsiData { get; set; }

        public AdItems AdItems { get; private set; }
        public AdViewer Viewer { get; set; }

        public Rect BBox { get { return new Rect( 0, 0, 1, 1 ); } }
        public Cfg.ConfigObjects Configuration { get; private set; }

        public Ad()
        {
            MsiData = new MsiData();
            AdItems = new AdItems();
            Configuration = new Cfg.ConfigObjects();
        }

        public static Ad FromXaml( string xaml, IDictionary<string, string> initParams )
        {
            if ( !xaml.Contains( VersionHeader ) )
                throw new InvalidOperationException( "Incorrect XAML version. Expected: " + XAML_FORMAT_VERSION );

            // If the XAML root is not an Ad, the cast gives null, and null is returned with no
            // init step run.
            var ad = XamlReader.Load( xaml ) as Ad;
            if ( ad != null )
            {
                if ( initParams != null )
                {
                    foreach ( var item in initParams )
                    {
                        // Keys with no registered URLReportingAction are skipped.
                        var urlAction = Ref.Resolve<Cfg.URLReportingAction>(item.Key);
                        if( urlAction != null )
                            urlAction.URL = item.Value;
                    }
                }
                ad.Configuration.Init();
                ad.Configuration.InitSlideshows();
            }
            return ad;
        }
    }
}
