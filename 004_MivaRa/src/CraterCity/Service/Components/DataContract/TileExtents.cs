using System.Runtime.Serialization;
using Microsoft.Dallas.Services;

namespace CraterCity.Service.Components.DataContract
{
    /// <summary>
    /// This data contract type is used to send data about one single tile.
    /// </summary>
    [DataContract]
    public class TileExtents
    {
        /// <summary>
        /// Gets or sets the type of the instrument.
        /// </summary>
        /// <value>
        /// The type of the instrument.
        /// </value>
        [DataMember]
        public InstrumentType InstrumentType { get; set; }

        /// <summary>
        /// Gets or sets the mars region.
        /// </summary>
        /// <value>
        /// The mars region.
        /// </value>
        [DataMember]
        public MarsRegion MarsRegion { get; set; }

        /// <summary>
        /// Gets or sets the image id.
        /// </summary>
        /// <value>
        /// The image id.
        /// </value>
        [DataMember]
        public string ImageId { get; set; }


        /// <summary>
        /// Gets or sets the resolution of the image.
        /// </summary>
        /// <value>
        /// The resolution.
        /// </value>
        [DataMember]
        public string Resolution { get; set; }

        /// <summary>
        /// Gets or sets the X dimension.
        /// </summary>
        /// <value>
        /// The dimension X.
        /// </value>
        [DataMember]
        public int DimensionX { get; set; }

        /// <summary>
        /// Gets or sets the Y dimension.
        /// </summary>
        /// <value>
        /// The dimension Y.
        /// </value>
        [DataMember]
        public int DimensionY { get; set; }

        /// <summary>
        /// Gets or sets the minimum latitude of the tile.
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
    }
}
