using System.Collections.Generic;
using System.Runtime.Serialization;
using MivaRa.Client.Model;

namespace CraterCity.Service.Components.DataContract
{
    /// <summary>
    /// This is the data contract type for a mapping task, that can be sent to a client via a WCF DataContract.
    /// </summary>
    [DataContract]
    public class MarsMappingTask
    {
        /// <summary>
        /// Gets or sets the background assets.
        /// </summary>
        /// <value>
        /// The background assets.
        /// </value>
        [DataMember]
        public AssetArray BackgroundAssets { get; set; }

        /// <summary>
        /// Gets or sets the image metadata list.
        /// </summary>
        /// <value>
        /// The image metadata list.
        /// </value>
        [DataMember]
        public List<Metadata> ImageMetadataList { get; set; }

        /// <summary>
        /// Gets or sets the error.
        /// </summary>
        /// <value>
        /// The error.
        /// </value>
        [DataMember]
        public string Error { get; set; }
    }
}
