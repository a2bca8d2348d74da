/*
 * Holds the favourites read from or written to a <favourites> XML root.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace MivaRa.Client.Model
{
	[XmlRoot(ElementName="favourites", IsNullable=false, Namespace=""), XmlType(AnonymousType=true), DataContract] 
	public class FavouriteCollection : AbstractMivaRaObject
	{
		/// <summary>
		/// XmlElement puts each favourite directly under the root, with no wrapper element around
		/// the list.
		/// </summary>
		[XmlElement("favourite", Namespace=""), DataMember] 
		public List<Favourite> Items { get; set; }			
	}
}
