using System;
using System.Windows.Media;

namespace WelteRio.Player.Model
{
    /// <summary>
    /// Provides access to data files referenced from then player. 
    /// </summary>
    public interface IDeploymentManager
    {
        /// <summary>
        /// Retrieves data file within local deployment
        /// </summary>
        /// <param name="fileName"></param>
        Uri GetDataFileUri(string fileName);

        /// <summary>
        /// Returns URI to the deep zoom file defined in this manager.
        /// </summary>
        Uri GetDeepZoomFileUri();

        /// <summary>
        /// Returns a source of zoomable images 
        /// </summary>
        MultiScaleTileSource GetTileSource(MsiData msiData);
    }
}
