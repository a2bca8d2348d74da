/*
 * Holds the annotations read from or written to an <annotations> XML root.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace MivaRa.Client.Model
{
	[XmlRoot(ElementName="annotations", IsNullable=false, Namespace=""), XmlType(AnonymousType=true), DataContract] 
	public class AnnotationCollection : AbstractMivaRaObject
	{
        /// <summary>
        /// XmlElement puts each annotation directly under the root, with no wrapper element around
        /// the list.
        /// </summary>
        [XmlElement("annotation", Namespace=""), DataMember] 
		public List<Annotation> Items { get; set; }			
	}
}
