using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace MivaRa.Client.Model
{
	/// <summary>
	/// Id, ProjectId and AssetCount are int, so a missing element leaves them at zero.
	/// </summary>
	[XmlRoot(ElementName="task", IsNullable=false, Namespace=""), XmlType(AnonymousType=true), DataContract] 
    public class Task : AbstractMivaRaObject 
    {
        /// <summary>
		/// Task ID
		/// </summary>
		[XmlElement("id"), DataMember] public int Id { get; set; }

        /// <summary>
		/// Task Name
		/// </summary>
		[XmlElement("name"), DataMember] public string Name { get; set; }

        /// <summary>
		/// Project which the task is a member of
		/// </summary>
		[XmlElement("project_id"), DataMember] public int ProjectId { get; set; }

		/// <summary>
		/// Asset count in this task
		/// </summary>
		[XmlElement("asset_count"), DataMember] public int AssetCount { get; set; }
    }
}
