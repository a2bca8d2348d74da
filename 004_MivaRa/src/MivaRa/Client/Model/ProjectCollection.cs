/*
 * Holds the projects read from or written to a <projects> XML root.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace MivaRa.Client.Model
{
	[XmlRoot(ElementName="projects", IsNullable=false, Namespace=""), XmlType(AnonymousType=true), DataContract] 
	public class ProjectCollection : AbstractMivaRaObject
	{
        /// <summary>
        /// XmlElement puts each project directly under the root, with no wrapper element around the
        /// list.
        /// </summary>
        [XmlElement("project", Namespace=""), DataMember] 
		public List<Project> Items { get; set; }			
	}
}
