using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MivaRa.Client.Model
{
	/// <summary>
	/// Assets and Annotations use XmlArray, so each list sits inside its own wrapper element,
	/// unlike the flat collection types.
	/// </summary>
	[XmlRoot(ElementName="classification", IsNullable=false, Namespace=""), XmlType(AnonymousType=true), DataContract] 
	public class Classification : AbstractMivaRaObject
	{
		/// <summary>
		/// Classification ID
		/// </summary>
		[XmlElement("id"), DataMember] public int Id { get; set; }
		
		/// <summary>
		/// ID of user who submitted this classification
		/// </summary>
		[XmlElement("user_id"), DataMember] public int UserId { get; set; }
	
		/// <summary>
		/// Project that this classification is a response for
		/// </summary>
		[XmlElement("project_id"), DataMember] public int ProjectId { get; set; }
		
		/// <summary>
		/// Application ID which was used to submit this classification
		/// </summary>
		[XmlElement("application_id"), DataMember] public int ApplicationId { get; set; }

        /// <summary>
        /// List of assets
		/// </summary>
		[XmlArray("assets"), XmlArrayItem("asset"), DataMember] public List<Asset> Assets { get; set; }
        
		/// <summary>
        /// List of annotations
		/// </summary>
		[XmlArray("annotations"), XmlArrayItem("annotation"), DataMember] public List<Annotation> Annotations { get; set; }
	}
}
