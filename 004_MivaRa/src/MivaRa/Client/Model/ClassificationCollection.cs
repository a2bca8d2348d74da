/*
 * Holds the classifications read from or written to a <classifications> XML root.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace MivaRa.Client.Model
{
	[XmlRoot(ElementName="classifications", IsNullable=false, Namespace=""), XmlType(AnonymousType=true), DataContract] 
	public class ClassificationCollection : AbstractMivaRaObject
	{
        /// <summary>
        /// XmlElement puts each classification directly under the root, with no wrapper element
        /// around the list.
        /// </summary>
        [XmlElement("classification", Namespace=""), DataMember] 
		public List<Classification> Items { get; set; }			
	}
}
