/*
 * Holds the tasks read from or written to a <tasks> XML root.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace MivaRa.Client.Model
{
	[XmlRoot(ElementName="tasks", IsNullable=false, Namespace=""), XmlType(AnonymousType=true), DataContract] 
	public class TaskCollection : AbstractMivaRaObject
	{
        /// <summary>
        /// XmlElement puts each task directly under the root, with no wrapper element.
        /// </summary>
        [XmlElement("task", Namespace=""), DataMember] 
		public List<Task> Items { get; set; }			
	}
}
