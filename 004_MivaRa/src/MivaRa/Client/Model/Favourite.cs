using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace MivaRa.Client.Model
{
	[XmlRoot(ElementName="favourite", IsNullable=false, Namespace=""), XmlType(AnonymousType=true), DataContract] 
	public class Favourite : AbstractMivaRaObject 
	{
		/// <summary>
		/// Favourite ID
		/// </summary>
		[XmlElement("id"), DataMember] public int Id { get; set; }
		
		/// <summary>
		/// Date/time object was created
		/// </summary>
        [XmlIgnore, DataMember]
        public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// The XmlSerializer reads and writes the date only through this string, while WCF carries
		/// CreatedOn, which XmlIgnore hides from XML.
		/// </summary>
		[XmlElement("created_on")] public string CreatedOn_Internal 
		{
			// A null CreatedOn is written as no element; a set value is sent as UTC with a " UTC"
			// suffix.
			get { return this.FromDateTime(CreatedOn); }
			// An empty or absent element gives null; any other text must match "yyyy-MM-dd
			// HH:mm:ss", optionally ending " UTC", or parsing throws.
			set { this.CreatedOn = this.ToDateTime(value); }
		}
		
		/// <summary>
		/// Asset ID
		/// </summary>
		[XmlElement("asset_id"), DataMember] public int AssetId { get; set; }
		
		/// <summary>
		/// Path to the asset as stored in the backend
		/// </summary>
		[XmlElement("asset_location"), DataMember] public string AssetLocation { get; set; }
		
		/// <summary>
		/// Project ID
		/// </summary>
		[XmlElement("project_id"), DataMember] public int ProjectId { get; set; }
		
		/// <summary>
		/// External Reference (from Zoo)
		/// </summary>
		[XmlElement("external_ref"), DataMember] public string ExternalRef { get; set; }
	}
}
