/*
 * Resolves where the player's data files live, based on the plug-in's init parameters. Init reads
 * the deployment scheme, the deep zoom file name, the ad folder and the base URL, stores them in
 * static state and builds one deployment manager, which Manager exposes. Init must be called
 * before Manager is used. The Normal manager resolves file names under AdFolder and loads tiles
 * with DeepZoomImageTileSource. The Atlas manager resolves file names as given and uses
 * AtlasTileSource. Both managers turn paths into absolute URLs through Utils.GetAbsoluteUrl.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using WelteRio.Player.Platform;
using WelteRio.Player.Platform.DeepZoom;


namespace WelteRio.Player.Model
{
    public sealed class DeploymentFactory
    {
        public enum DeploymentScheme
        {
            Normal,
            Atlas
        };

        public const string SCENE_XML_FILENAME = "scene.xml";
        public const string SCENE_ZIP_FILENAME = "scene.zip";
        public const string INIT_PARAM_AD_NAME = "adFile";
        public const string INIT_PARAM_BASE_URL = "BaseURL";
        private const string INIT_PARAM_DEPLOYMENT = "deployment";
        private const string INIT_PARAM_DZC_FILENAME = "deepZoomFile";

        private static DeploymentManager _manager;
        private static string adFolder;
        public static string AdFolder
        {
            get { return DeploymentFactory.adFolder; }
            set { DeploymentFactory.adFolder = value; }
        }

        private static string baseURL;
        public static string BaseURL
        {
            get { return DeploymentFactory.baseURL; }
            set { DeploymentFactory.baseURL = value; }
        }

        public static void Init(IDictionary<string, string> initParams)
        {
            DeploymentScheme scheme = DeploymentScheme.Normal;

            string deployment;
            // A missing "deployment" parameter keeps the Normal scheme.
            if (initParams.TryGetValue(INIT_PARAM_DEPLOYMENT, out deployment))
                scheme = SchemeFromString(deployment);

            string dzcFileName;
            // An absent deepZoomFile leaves dzcFileName null, so the manager keeps its default
            // file name.
            initParams.TryGetValue(INIT_PARAM_DZC_FILENAME, out dzcFileName);

            string adFolder;
            initParams.TryGetValue(INIT_PARAM_AD_NAME, out adFolder);
            // An absent adFile leaves AdFolder null; the Normal manager then builds "/scene.xml"
            // from "scene.xml".
            AdFolder = adFolder;

            string baseURL;
            initParams.TryGetValue(INIT_PARAM_BASE_URL, out baseURL);
            BaseURL = baseURL;

            switch (scheme)
            {
                case DeploymentScheme.Normal:
                    _manager = new NormalDeploymentManager(dzcFileName);
                    break;
                case DeploymentScheme.Atlas:
                    _manager = new AtlasDeploymentManager(dzcFileName);
                    break;
                default:
                    // This is reached when the deployment value is a number outside the enum, such
                    // as "7", because Enum.Parse accepts numeric strings without range checking.
                    throw new ArgumentException("This deplyment scheme is not supported!");
            }
        }

        public static IDeploymentManager Manager
        {
            get { return _manager; }
        }

        public static DeploymentScheme SchemeFromString(string s)
        {
            DeploymentScheme scheme = DeploymentScheme.Normal;
            try
            {
                // Matching ignores case, so "atlas" gives Atlas; any name that is not recognised
                // throws ArgumentException, which is caught so the scheme stays Normal.
                scheme = (DeploymentScheme)Enum.Parse(typeof(DeploymentScheme), s, true);
            }
            catch (ArgumentException)
            {
            }
            return scheme;
        }
    }
    
    internal abstract class DeploymentManager: IDeploymentManager
    {
        /// <summary>
        /// This default is used when no deepZoomFile parameter is given.
        /// </summary>
        private readonly string _dzcFileName = "dzc_output.xml";

        protected DeploymentManager(string dzcFileName)
        {
            if (dzcFileName != null)
                _dzcFileName = dzcFileName;
        }
        public abstract Uri GetDataFileUri(string fileName);

        public abstract MultiScaleTileSource GetTileSource(MsiData msiData);

        public Uri GetDeepZoomFileUri()
        {
            // The deep zoom file is located like any other data file, so under the Normal scheme
            // it sits inside AdFolder.
            return GetDataFileUri(_dzcFileName);
        }
    }

    internal class NormalDeploymentManager : DeploymentManager
    {
        public NormalDeploymentManager(string dzcFileName)
            : base(dzcFileName)
        {
        }

        public override Uri GetDataFileUri(string fileName)
        {
            // Example: AdFolder "ads/one" and "scene.xml" give "ads/one/scene.xml" before it is
            // made absolute.
            return Utils.GetAbsoluteUrl(DeploymentFactory.AdFolder + "/" + fileName);
        }

        public override MultiScaleTileSource GetTileSource(MsiData msiData)
        {
            return new DeepZoomImageTileSource(msiData.Source);
        }
    }

    internal class AtlasDeploymentManager : DeploymentManager
    {
        public AtlasDeploymentManager(string dzcFileName)
            : base(dzcFileName)
        {
        }

        public override Uri GetDataFileUri(string fileName)
        {
            // AdFolder is ignored here, so "scene.xml" is resolved on its own.
            return WelteRio.Player.Platform.Utils.GetAbsoluteUrl(fileName);
        }

        public override MultiScaleTileSource GetTileSource(MsiData msiData)
        {
            return new AtlasTileSource(msiData);
        }
    }
}
