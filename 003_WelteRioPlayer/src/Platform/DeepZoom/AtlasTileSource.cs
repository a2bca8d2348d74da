using System;
using System.Collections.Generic;
using System.Windows.Media;
using WelteRio.Player.Model;

namespace WelteRio.Player.Platform.DeepZoom
{
    /// <summary>
    /// Tile source of the Atlas deployment: the tiles of a Deep Zoom pyramid addressed by level and
    /// position beside the image's description file, "x.xml" having its tiles under
    /// "x_files/level/col_row.jpg".
    /// </summary>
    public sealed class AtlasTileSource : MultiScaleTileSource
    {
        private const string TILE_EXTENSION = "jpg";

        private readonly Uri _tilesFolder;

        public AtlasTileSource(MsiData msiData)
            : base(msiData.ImageWidth, msiData.ImageHeight, msiData.TileSize, msiData.TileSize, msiData.TileOverlap)
        {
            // The player sets Source to an absolute address (Utils.GetAbsoluteUrl).
            var source = msiData.Source.AbsoluteUri;
            _tilesFolder = new Uri(source.Substring(0, source.LastIndexOf('.')) + "_files/");
        }

        protected override void GetTileLayers(int tileLevel, int tilePositionX, int tilePositionY, IList<object> tileImageLayerSources)
        {
            var tile = string.Format("{0}/{1}_{2}.{3}", tileLevel, tilePositionX, tilePositionY, TILE_EXTENSION);
            tileImageLayerSources.Add(new Uri(_tilesFolder, tile));
        }
    }
}
