// Stand-in for DallasService, the orbiter and rover image service that 005's DallasServiceClient
// calls (no real service can be had here): a synchronous contract with the client's name, actions and
// reply actions, answering from the catalogue (mars-catalogue.xml). Image bytes are blank placeholder
// PNGs of the right size.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Microsoft.Dallas.Services;

namespace Stubs
{
    [ServiceContract]
    public interface IDallasService
    {
        [OperationContract(Action = "http://tempuri.org/IDallasService/GetImageMetadataItems", ReplyAction = "http://tempuri.org/IDallasService/GetImageMetadataItemsResponse")]
        List<OrbiterImageMetadataItem> GetImageMetadataItems(string instrumentId, string regionId, string mapResolution, double? minLat, double? maxLat, double? minLon, double? maxLon, string description);

        [OperationContract(Action = "http://tempuri.org/IDallasService/GetImageTile", ReplyAction = "http://tempuri.org/IDallasService/GetImageTileResponse")]
        byte[] GetImageTile(string instrumentId, string regionId, string mapResolution, string imageId, int x, int y);

        [OperationContract(Action = "http://tempuri.org/IDallasService/GetMerImage", ReplyAction = "http://tempuri.org/IDallasService/GetMerImageResponse")]
        byte[] GetMerImage(string imageId);

        [OperationContract(Action = "http://tempuri.org/IDallasService/GetImageTileMetadataItems", ReplyAction = "http://tempuri.org/IDallasService/GetImageTileMetadataItemsResponse")]
        List<OrbiterImageTileMetadataItem> GetImageTileMetadataItems(string instrumentId, string regionId, string mapResolution, string imageId, int? x, int? y);
    }

    // Mono's host answers a FaultException thrown by an operation as an internal error; with
    // exception details the fault's reason reaches the client.
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class DallasService : IDallasService
    {
        readonly MarsCatalogue catalogue;

        public DallasService(MarsCatalogue catalogue)
        {
            this.catalogue = catalogue;
        }

        /// <summary>The images that match what is given and overlap the given bounds.</summary>
        public List<OrbiterImageMetadataItem> GetImageMetadataItems(string instrumentId, string regionId, string mapResolution, double? minLat, double? maxLat, double? minLon, double? maxLon, string description)
        {
            return catalogue.Find(instrumentId, regionId, mapResolution)
                .Where(i => (minLat == null || i.LatitudeMax >= minLat) && (maxLat == null || i.LatitudeMin <= maxLat)
                    && (minLon == null || i.LongitudeMax >= minLon) && (maxLon == null || i.LongitudeMin <= maxLon))
                .Where(i => string.IsNullOrEmpty(description) || i.Description.IndexOf(description, StringComparison.OrdinalIgnoreCase) >= 0)
                .Select(i => i.ToMetadataItem()).ToList();
        }

        public byte[] GetImageTile(string instrumentId, string regionId, string mapResolution, string imageId, int x, int y)
        {
            catalogue.Get(instrumentId, regionId, mapResolution, imageId).Tile(x, y);
            return MarsCatalogue.BlankPng(OrbiterImage.TileSize, OrbiterImage.TileSize);
        }

        public byte[] GetMerImage(string imageId)
        {
            RoverImage image = catalogue.RoverImages.FirstOrDefault(i => i.ImageId == imageId);
            if (image == null) throw new FaultException("Unknown rover image " + imageId);
            return MarsCatalogue.BlankPng(image.Width, image.Height);
        }

        /// <summary>The extent of every tile of the image, or of tile (x, y) when both are given.</summary>
        public List<OrbiterImageTileMetadataItem> GetImageTileMetadataItems(string instrumentId, string regionId, string mapResolution, string imageId, int? x, int? y)
        {
            OrbiterImage image = catalogue.Get(instrumentId, regionId, mapResolution, imageId);
            if (x != null && y != null) return new List<OrbiterImageTileMetadataItem> { image.Tile(x.Value, y.Value) };
            return (from ty in Enumerable.Range(0, image.MaxTileY + 1)
                    from tx in Enumerable.Range(0, image.MaxTileX + 1)
                    select image.Tile(tx, ty)).ToList();
        }
    }
}
