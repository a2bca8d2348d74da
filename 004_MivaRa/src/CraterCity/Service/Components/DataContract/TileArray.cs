using System.Runtime.Serialization;
using Microsoft.Dallas.Services;

namespace CraterCity.Service.Components.DataContract
{
    /// <summary>
    /// This data contract type is used to send data about a window of tiles.
    /// </summary>
    [DataContract]
    public class TileArray : TileExtents
    {
        /// <summary>
        /// Gets or sets the image tile metadata items.
        /// </summary>
        /// <value>
        /// The image tile metadata items.
        /// </value>
        [DataMember]
        public OrbiterImageTileMetadataItem[] ImageTileMetadataItems { get; set; }
    }
}
