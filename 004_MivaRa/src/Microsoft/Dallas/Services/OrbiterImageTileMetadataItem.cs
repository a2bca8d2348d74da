using System.Runtime.Serialization;

namespace Microsoft.Dallas.Services
{
    /// <summary>
    /// Metadata about a single tile of an orbiter image.
    /// </summary>
    [DataContract]
    public class OrbiterImageTileMetadataItem
    {
        /// <summary>
        /// Gets or sets the X index of the tile.
        /// </summary>
        /// <value>
        /// The tile X.
        /// </value>
        [DataMember]
        public int TileX { get; set; }

        /// <summary>
        /// Gets or sets the Y index of the tile.
        /// </summary>
        /// <value>
        /// The tile Y.
        /// </value>
        [DataMember]
        public int TileY { get; set; }

        /// <summary>
        /// Gets or sets the minimum longitude.
        /// </summary>
        /// <value>
        /// The minimum longitude.
        /// </value>
        [DataMember]
        public double LongitudeMin { get; set; }

        /// <summary>
        /// Gets or sets the maximum longitude.
        /// </summary>
        /// <value>
        /// The maximum longitude.
        /// </value>
        [DataMember]
        public double LongitudeMax { get; set; }

        /// <summary>
        /// Gets or sets the minimum latitude.
        /// </summary>
        /// <value>
        /// The minimum latitude.
        /// </value>
        [DataMember]
        public double LatitudeMin { get; set; }

        /// <summary>
        /// Gets or sets the maximum latitude.
        /// </summary>
        /// <value>
        /// The maximum latitude.
        /// </value>
        [DataMember]
        public double LatitudeMax { get; set; }
    }
}
