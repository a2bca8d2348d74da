using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace MivaRa.Client.Model
{
	/// <summary>
	/// CreatedAt stays a raw string here, unlike Favourite.CreatedOn, which goes through the
	/// base-class date conversion.
	/// </summary>
	[XmlRoot(ElementName="project", IsNullable=false, Namespace=""), XmlType(AnonymousType=true), DataContract] 
	public class Project : AbstractMivaRaObject
	{
		/// <summary>
        /// Project ID
        /// </summary>
        [XmlElement("id"), DataMember] public int Id { get; set; }

        /// <summary>
        /// Project Name
        /// </summary>
        [XmlElement("name"), DataMember] public string Name { get; set; }

        /// <summary>
        /// CreatedAt
        /// </summary>
        [XmlElement("created_at"), DataMember] public string CreatedAt { get; set; }

        /// <summary>
        /// Is this project active?
        /// </summary>
        [XmlElement("active"), DataMember] public bool Active { get; set; }

        /// <summary>
        /// Number of tasks
        /// </summary>
        [XmlElement("tasks"), DataMember] public int Tasks { get; set; }     
    }
}
