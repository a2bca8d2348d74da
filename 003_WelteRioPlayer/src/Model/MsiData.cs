using System;

namespace WelteRio.Player.Model
{
    /// <summary>
    /// The Deep Zoom image of an ad: where it is and its geometry. Source is set by the player from
    /// the deployment; the sizes, which the Atlas tile source is built from, come from the scene.
    /// </summary>
    public sealed class MsiData
    {
        public MsiData()
        {
            TileSize = 256;
            TileOverlap = 1;
        }

        public Uri Source { get; set; }

        /// <summary>
        /// Width divided by height; zero leaves it to the loaded image.
        /// </summary>
        public double AspectRatio { get; set; }

        public int ImageWidth { get; set; }
        public int ImageHeight { get; set; }
        public int TileSize { get; set; }
        public int TileOverlap { get; set; }
    }
}
