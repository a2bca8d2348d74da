/*
 * Starts the player by finding the scene description and building the ad from it. On startup it
 * configures DeploymentFactory from the plug-in's init parameters and then tries up to three
 * sources in turn. The first is scene.xml packaged as a resource. The second is scene.xml inside a
 * downloaded scene.zip. The third, used only if the zip download fails, is scene.xml downloaded on
 * its own. Whichever source succeeds hands its text to CreateAd, which parses it, sets the deep
 * zoom source from the deployment manager and makes the viewer the root visual. When no debugger
 * is attached, unhandled exceptions are passed to the host page as a script error.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using WelteRio.Player.Model;

namespace WelteRio.Player
{
    public sealed class App : Application
    {
        private IDictionary<string, string> _initParams;

        public App()
        {
            Startup += Application_Startup;
            UnhandledException += Application_UnhandledException;
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            _initParams = e.InitParams;
            // Init must run before the DeploymentFactory.Manager calls below, because Manager
            // returns null until Init has built it.
            DeploymentFactory.Init(_initParams);
            // Any failure while reading the packaged resource is swallowed and falls through to
            // the network path below.
            try
            {
                StreamResourceInfo sri = GetResourceStream(new Uri(DeploymentFactory.SCENE_XML_FILENAME, UriKind.Relative));
                if (sri != null)
                {
                    using (StreamReader r = new StreamReader(sri.Stream))
                        CreateAd(r.ReadToEnd());
                    // A packaged scene.xml wins, so no download is started.
                    return;
                }
            }
            catch { }
            Uri zipAddress = DeploymentFactory.Manager.GetDataFileUri(DeploymentFactory.SCENE_ZIP_FILENAME);
            WebClient w = new WebClient();
            w.OpenReadCompleted += WebClient_OpenReadCompleted;
            w.OpenReadAsync(zipAddress);
        }

        private void WebClient_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            // The same WebClient is reused for the fallback of fetching scene.xml directly, and
            // its completion goes to OnSceneDescriptionLoaded.
            if (e.Error != null || e.Result == null)
            {
                WebClient w2 = sender as WebClient;
                w2.DownloadStringCompleted += OnSceneDescriptionLoaded;
                Uri sceneAddress = DeploymentFactory.Manager.GetDataFileUri(DeploymentFactory.SCENE_XML_FILENAME);
                w2.DownloadStringAsync(sceneAddress);
                return;
            }

            Uri resource = new Uri(DeploymentFactory.SCENE_XML_FILENAME, UriKind.Relative);
            // Wrapping the downloaded stream lets GetResourceStream read scene.xml out of the zip
            // archive.
            StreamResourceInfo zipStream = new StreamResourceInfo(e.Result, null);
            StreamResourceInfo xmlStream = GetResourceStream(zipStream, resource);
            // A zip without scene.xml shows nothing, and the direct scene.xml fallback is not
            // tried in that case.
            if (xmlStream != null)
            {
                using (StreamReader r2 = new StreamReader(xmlStream.Stream))
                    CreateAd(r2.ReadToEnd());
            }
            e.Result.Close();
        }

        /// <summary>
        /// A failed download is thrown on, so Application_UnhandledException reports it.
        /// </summary>
        private void OnSceneDescriptionLoaded(object sender, DownloadStringCompletedEventArgs e)
        {
            if (e.Error == null)
                CreateAd(e.Result);
            else
                throw e.Error;
        }

        private void CreateAd(string xaml)
        {
            // Empty or null scene text leaves RootVisual unset.
            if (string.IsNullOrEmpty(xaml))
                return ;
                        
            // The init parameters are passed on to Ad.FromXaml together with the scene text.
            var ad = Ad.FromXaml(xaml, _initParams);
            //set deep zoom source
            ad.MsiData.Source = DeploymentFactory.Manager.GetDeepZoomFileUri();

            this.RootVisual = ad.Viewer;
            ad.Viewer.Init(ad);
        }

        private static void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // With a debugger attached, Handled stays false, so the exception stays unhandled for
            // the debugger.
            if (!Debugger.IsAttached)
            {
                e.Handled = true;
                try
                {
                    var msg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                    // Double quotes become single quotes and CRLF becomes a literal \n, so the
                    // message fits inside the double-quoted JavaScript string built below.
                    msg = msg.Replace('"', '\'').Replace("\r\n", @"\n");
                    // Thrown in the page as a script error of its own: with e.Handled set, the plug-in does
                    // not call the host page's onError.
                    System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + msg + "\");");
                }
                catch
                {
                }
            }
        }
    }
}
